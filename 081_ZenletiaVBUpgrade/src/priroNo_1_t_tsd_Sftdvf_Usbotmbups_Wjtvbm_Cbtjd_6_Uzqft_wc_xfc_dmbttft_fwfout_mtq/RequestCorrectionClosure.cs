/*
 * Implements a closure whose numeric id selects one of five behaviours in apply. Each behaviour
 * first matches its argument list into a frame of bindings, then runs a body in this closure's
 * environment extended with that frame. Id 3 takes a method name and a correction function and
 * returns an id-4 closure that captures them; id 4 takes a sub declaration, sets a begin- or
 * end-request flag from the head of the name, and passes name and declaration to the correction
 * function. Id 1 splits a well-formed call into functor and rest, evaluates each rest element
 * depth first through an id-2 closure, then evaluates the functor and applies it to the new
 * arguments; id 0 evaluates its argument in the optimized environment. A failed match returns exp
 * when it is a symbol, the empty stream for the call-x operator, and throws otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq {
    /// <summary>
    /// The closure id, set once in the constructor, fixes which matcher and body every later apply
    /// call uses, so one class serves all steps of the correction request.
    /// </summary>
    [Serializable()]
    public class RequestCorrectionClosure : ClosureAtom {
        /// <summary>
        /// Accepts exactly two arguments: for (name corr) it binds NewMethodNameSymbol to name and
        /// CodeCorrectionSymbol to corr; a list of any other length yields the empty stream, which
        /// apply treats as no match.
        /// </summary>
        public Flowable MatchCorrectionArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KernelSymbols.NewMethodNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KernelSymbols.CodeCorrectionSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The new id-4 closure keeps env, so the two bindings from the id-3 match stay visible
        /// when it is later applied to a sub declaration.
        /// </summary>
        public Flowable CreateSubDeclClosure(Environment env, Globals globals) {
            return new RequestCorrectionClosure(4, env, globals);
        }

        public Flowable MatchSubDeclArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The condition holds only for a one-element list: both nil and a list with a second
            // element are rejected.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KernelSymbols.SubDeclSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplySubDeclClosure(Environment env, Globals globals) {
            return ApplyCodeCorrection(env, globals);
        }

        public Flowable ApplyCodeCorrection(Environment env, Globals globals) {
            // The flag result is forced first so the request flag is set before the correction
            // function runs; that function then receives the list (name subdecl).
            SetRequestFlags(env, globals).forceAllSolutions();
            return env.lookupVariable(KernelSymbols.CodeCorrectionSymbol).apply(env.lookupVariable(KernelSymbols.NewMethodNameSymbol).crossCons(env.lookupVariable(KernelSymbols.SubDeclSymbol).crossCons(Compound.nil)), null, globals);
        }

        public Flowable SetRequestFlags(Environment env, Globals globals) {
            // Only the head of the name value is tested, against the end-request literal first and
            // the begin-request literal second, so a value equal to both would set only the end
            // flag.
            Sexp s = env.lookupVariable(KernelSymbols.NewMethodNameSymbol).getHead();
            Flowable f = null;
            Frame cframe = PairFrame.nil;
            if ((f = MatchEndRequest(s, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // The frame returned by the match is the empty frame passed in, so adjoining it
                // adds no bindings; the flag is set through the resulting environment.
                env = env.adjoin(((Frame) f.getHead()));
                return env.setVariable(KernelSymbols.HasEndRequestFlag, Globals.TRUE);
            }
            if ((f = MatchBeginRequest(s, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame) f.getHead()));
                return env.setVariable(KernelSymbols.HasBeginRequestFlag, Globals.TRUE);
            }
            // MatchElse binds ElseSymbol to the value and returns a frame, so a name matching
            // neither literal returns nil and sets no flag.
            if ((f = MatchElse(s, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            }
            throw new OutOfTheLanguageException((Flowable) Literals.MatchCaseString);
        }

        public Flowable MatchElse(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KernelSymbols.ElseSymbol, expr));
            return cframe;
        }

        public Flowable MatchBeginRequest(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // equalp compares the value with the begin-request literal; on a mismatch the empty
            // stream tells SetRequestFlags to try the next case.
            if (!expr.equalp((Sexp) Literals.BeginRequestString)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchEndRequest(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp((Sexp) Literals.EndRequestString)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchCallArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                // Only a one-element argument list is matched; its single element is the call to
                // rebuild.
                return MatchCallPattern(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable f = null;
            // Each frame produced by the well-formed check is then extended by call label 0, which
            // adds the whole call as OriginalStructureSymbol.
            f = MatchWellFormedExpression(exp, cframe, env, globals);
            return f.flatmap(new GenericInternalFunction(this, 0, new object[] {
                exp,
                env,
                globals
            }));
        }

        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KernelSymbols.OriginalStructureSymbol, exp));
            return cframe;
        }

        public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeCheckExpression returns null for a rejected expression; otherwise its result is
            // cast to Compound and split into functor and rest.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchFunctorAndRest((Compound) exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty list has no functor, so it fails the match.
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(KernelSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The rest becomes a segment over all remaining elements, ending at nil; for (f a b),
            // Functor is f and Rest covers (a b).
            return cframe = cframe.addBinding(new Binding(KernelSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Maps an id-2 closure over the rest segment so each argument is evaluated depth first
        /// into NewRestSymbol. It then evaluates the functor with the optimized environment and
        /// applies the result to the new argument list; both definitions are forced so the values
        /// exist before ResultSymbol is read.
        /// </summary>
        public Flowable RebuildCall(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(KernelSymbols.NewRestSymbol, env.lookupVariable(KernelSymbols.MapSegmentSymbol).apply(new RequestCorrectionClosure(2, env, globals).crossCons(env.lookupVariable(KernelSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(KernelSymbols.ResultSymbol, env.lookupVariable(KernelSymbols.EvalSymbol).apply(env.lookupVariable(KernelSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(KernelSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(KernelSymbols.ResultSymbol);
        }

        public Flowable MatchMapArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KernelSymbols.XSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvalDepthFirst(Environment env, Globals globals) {
            // Delegates to the procedure bound to EvalDepthFirstSymbol, with X as its only
            // argument.
            return env.lookupVariable(KernelSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(KernelSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchEvalArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KernelSymbols.XSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for the flatmaps. Label 0 comes from MatchCallPattern with state (exp, env,
        /// globals); label 1 comes from apply with state (globals). Any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 1:
                // Label 1 adjoins the frame onto this closure's own env, not an env from state,
                // and stores the result in the static InternalFunction.addjoinresult field before
                // rebuilding.
                InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                result = RebuildCall(InternalFunction.addjoinresult, ((Globals) state[0]));
                break;
            case 0:
                result = BindOriginalStructure(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects the branch in apply; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only env reaches the base closure.
        /// </summary>
        public RequestCorrectionClosure(int cid, Environment env, Globals globals): base(env) {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable cformals = null;
            // For ids outside 0 to 4, cformals and result stay null, neither fallback test
            // matches, and apply returns null.
            switch (closureid) {
            case 4:
                cformals = MatchSubDeclArgument(args, env, globals);
                if (cformals != KStream.theEmptyStream) {
                    // The sub declaration frame is adjoined onto env, which already holds the name
                    // and correction bindings captured by the id-3 step.
                    result = ApplySubDeclClosure(env.adjoin(((Frame) cformals.getHead())), globals);
                }
                break;
            case 2:
                cformals = MatchMapArgument(args, env, globals);
                if (cformals != KStream.theEmptyStream) {
                    result = EvalDepthFirst(env.adjoin(((Frame) cformals.getHead())), globals);
                }
                break;
            case 3:
                cformals = MatchCorrectionArguments(args, env, globals);
                if (cformals != KStream.theEmptyStream) {
                    result = CreateSubDeclClosure(env.adjoin(((Frame) cformals.getHead())), globals);
                }
                break;
            case 1:
                cformals = MatchCallArgument(args, env, globals);
                if (cformals != KStream.theEmptyStream) {
                    // Unless exp is the call-x operator, only the head of the match stream is
                    // used. With that operator, every matched frame is rebuilt through call label
                    // 1, giving a stream of results.
                    if ((object) exp != (object) KernelSymbols.CallXOperatorSymbol) {
                        result = RebuildCall(env.adjoin(((Frame) cformals.getHead())), globals);
                    } else {
                        result = cformals.flatmap(new GenericInternalFunction(this, 1, new Object[] {
                            globals
                        }));
                    }
                }
                break;
            case 0:
                cformals = MatchEvalArgument(args, env, globals);
                if (cformals != KStream.theEmptyStream) {
                    result = EvalWithOptimizedEnvironment(env.adjoin(((Frame) cformals.getHead())), globals);
                }
                break;
            }
            // Example: an id-1 closure given two arguments returns exp when exp is a symbol,
            // returns the empty stream when exp is the call-x operator, and throws when exp is
            // anything else.
            if (cformals == KStream.theEmptyStream && (object) exp == (object) KernelSymbols.CallXOperatorSymbol) {
                result = KStream.theEmptyStream;
            } else {
                if (cformals == KStream.theEmptyStream) {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Evaluates X through EvalSymbol with the optimized environment as second argument,
        /// forcing the ResultSymbol definition before its value is returned.
        /// </summary>
        public Flowable EvalWithOptimizedEnvironment(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(KernelSymbols.ResultSymbol, env.lookupVariable(KernelSymbols.EvalSymbol).apply(env.lookupVariable(KernelSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(KernelSymbols.ResultSymbol);
        }

        /// <summary>
        /// Return a MATCHER.ClosureAtom as a proper copy to be placed inside a frame binding.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            // The copy gets the same id and the given env; passing null globals is harmless
            // because the constructor does not use them.
            return new RequestCorrectionClosure(this.closureid, env, null);
        }
    }
}

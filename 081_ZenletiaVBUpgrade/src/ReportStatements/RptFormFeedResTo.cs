/*
 * Wires a group of report statements into the Kablok evaluator. Each TypeConstructor recognizes
 * one statement form by matching its argument list into a frame of bound symbols. In execbody it
 * registers a ResTo method closure under ReportSymbols.ResTo on an environment that is not yet
 * initialized. When a ResTo closure is applied, it extends its captured environment with a frame,
 * reads the bound values back by lookup, packs them into a list and passes them to the matching
 * Out function, such as RptFormFeedOut. A failed match is signalled by returning
 * KStream.theEmptyStream, and the ResTo closures turn that signal into an empty stream, the symbol
 * itself, or an OutOfTheLanguageException, depending on how they were called.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using ReportSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.ReportSymbols;

namespace Zenletia.VBUpgrade.ReportStatements {
    /// <summary>
    /// Method closure for the form-feed statement; it takes no arguments of its own and reads the
    /// statement's operand from its environment.
    /// </summary>
    [Serializable]
    public class RptFormFeedResTo : ClosureAtom {
        /// <summary>
        /// Builds the one-element list (x) from the XSymbol binding via crossCons onto nil and
        /// applies RptFormFeedOut to it with a null expression; XSymbol has to be reachable by
        /// lookup from env, since apply adjoins only an empty frame.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
            return env.lookupVariable(ReportSymbols.RptFormFeedOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Selects the body run by apply; only 0 has a branch, and execbody creates instances with
        /// 0.
        /// </summary>
        public int closureid= 0;
        public RptFormFeedResTo(int cid, Environment env, Globals globals):base(env) { this.closureid=cid; }
        /// <summary>
        /// With closureid 0, an empty argument list runs Evaluate on the captured environment
        /// extended by the head of PairFrame.nil, and any argument counts as a mismatch. On
        /// mismatch the result depends on exp: CallXOperator yields the empty stream so a
        /// stream-based caller sees no solutions, a SymbolAtom is returned unchanged, and anything
        /// else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Flowable result = null;
            Flowable checkframe = null;
            if (this.closureid == 0) {
                if ((Object)args == (Object)Compound.nil) {
                    checkframe = PairFrame.nil;
                    result = this.Evaluate(this.env.adjoin((Frame)(Object)checkframe.getHead()),  globals);
                } else {
                    checkframe = KStream.theEmptyStream;
                }
            }
            // checkframe is set to the empty stream only by the argument check above, so a
            // successful zero-argument call skips this block and returns the Evaluate result.
            if ((Object)checkframe == (Object)KStream.theEmptyStream) {
                if ((Object)exp == (Object)ReportSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid; passing null globals
        /// has no effect here because the constructor does not store its globals argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new RptFormFeedResTo(this.closureid,env,null); }
    }

    /// <summary>
    /// Type constructor for the form-feed statement, named RptFormFeed and typed as an RStatement.
    /// </summary>
    [Serializable]
    public class RptFormFeedConstructor : TypeConstructor {
        /// <summary>
        /// Creates a constructor and binds it to functor in env; the constructor itself also
        /// defines ReportSymbols.RStatement in the same env.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, (Flowable)new RptFormFeedConstructor(env,globals)); }
        public override void execbody(Environment env, Globals globals) {
            // The IsInitialized guard keeps the ResTo method from being defined again for an
            // environment that was already set up.
            if (!env.IsInitialized()) { env.defineMethod(ReportSymbols.ResTo, (Flowable)new RptFormFeedResTo(0, env, globals)); }
        }

        /// <summary>
        /// Accepts exactly one operand: the condition is true only when exp is non-nil and its cdr
        /// is nil. For (a) it returns a frame binding XSymbol to a; for () or (a b) it returns
        /// KStream.theEmptyStream, which callers treat as no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
              Frame checkframe = PairFrame.nil;
              if (!((Object)exp == (Object)Compound.nil || !((Object)exp.cdr == (Object)Compound.nil))) {
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.XSymbol, (Flowable)exp.car));
                  return checkframe;
              }
              return KStream.theEmptyStream;
         }

        /// <summary>
        /// Besides naming itself RptFormFeed, the constructor records RStatement as its type and
        /// defines RStatement as itself in e.
        /// </summary>
        public RptFormFeedConstructor(Environment e, Globals g):base(ReportSymbols.RptFormFeed) { 
                    env=e; 
                    globals=g;
                    this.type=ReportSymbols.RStatement;
                    e.defineVariable(ReportSymbols.RStatement, (Flowable)this); 
        }
    }

    /// <summary>
    /// Same shape as the form-feed closure, but the single operand is passed on to RptExecuteOut.
    /// </summary>
    [Serializable]
    public class RptExecuteResTo : ClosureAtom {
        public Flowable Evaluate(Environment env, Globals globals) {
            return env.lookupVariable(ReportSymbols.RptExecuteOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        public int closureid= 0;
        public RptExecuteResTo(int cid, Environment env, Globals globals):base(env) { this.closureid=cid; }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Flowable result = null;
            Flowable checkframe = null;
            if (this.closureid == 0) {
                if ((Object)args == (Object)Compound.nil) {
                    checkframe = PairFrame.nil;
                    result = this.Evaluate(this.env.adjoin((Frame)(Object)checkframe.getHead()),  globals);
                } else {
                    checkframe = KStream.theEmptyStream;
                }
            }
            if ((Object)checkframe == (Object)KStream.theEmptyStream) {
                if ((Object)exp == (Object)ReportSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env) { return new RptExecuteResTo(this.closureid,env,null); }
    }

    /// <summary>
    /// Constructor for the execute statement; its match also requires exactly one operand, bound to
    /// XSymbol.
    /// </summary>
    [Serializable]
    public class RptExecuteConstructor : TypeConstructor {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, (Flowable)new RptExecuteConstructor(env,globals)); }
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) { env.defineMethod(ReportSymbols.ResTo, (Flowable)new RptExecuteResTo(0, env, globals)); }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
              Frame checkframe = PairFrame.nil;
              if (!((Object)exp == (Object)Compound.nil || !((Object)exp.cdr == (Object)Compound.nil))) {
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.XSymbol, (Flowable)exp.car));
                  return checkframe;
              }
              return KStream.theEmptyStream;
         }

        public RptExecuteConstructor(Environment e, Globals g):base(ReportSymbols.RptExecute) { 
                    env=e; 
                    globals=g;
                    this.type=ReportSymbols.RStatement;
                    e.defineVariable(ReportSymbols.RStatement, (Flowable)this); 
        }
    }

    /// <summary>
    /// Method closure for the set-output statement, forwarding two operands.
    /// </summary>
    [Serializable]
    public class RptSetOutputResTo : ClosureAtom {
        /// <summary>
        /// Builds the two-element list (report direction) from the Report and Direction bindings,
        /// in that order, and applies RptSetOutputOut to it.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
            return env.lookupVariable(ReportSymbols.RptSetOutputOut).apply(env.lookupVariable(ReportSymbols.Report).crossCons(env.lookupVariable(ReportSymbols.Direction).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public int closureid= 0;
        public RptSetOutputResTo(int cid, Environment env, Globals globals):base(env) { this.closureid=cid; }
        /// <summary>
        /// Follows the same zero-argument rule and the same mismatch handling as the form-feed
        /// closure.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Flowable result = null;
            Flowable checkframe = null;
            if (this.closureid == 0) {
                if ((Object)args == (Object)Compound.nil) {
                    checkframe = PairFrame.nil;
                    result = this.Evaluate(this.env.adjoin((Frame)(Object)checkframe.getHead()),  globals);
                } else {
                    checkframe = KStream.theEmptyStream;
                }
            }
            if ((Object)checkframe == (Object)KStream.theEmptyStream) {
                if ((Object)exp == (Object)ReportSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env) { return new RptSetOutputResTo(this.closureid,env,null); }
    }

    [Serializable]
    public class RptSetOutputConstructor : TypeConstructor {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, (Flowable)new RptSetOutputConstructor(env,globals)); }
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) { env.defineMethod(ReportSymbols.ResTo, (Flowable)new RptSetOutputResTo(0, env, globals)); }
        }

        /// <summary>
        /// Requires a list of exactly two elements; for (r d) it binds Report to r and Direction to
        /// d, and any other length yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
              Frame checkframe = PairFrame.nil;
              if (exp.Length() == 2) {
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.Report, (Flowable)exp.car));
                  exp = exp.cdr;
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.Direction, (Flowable)exp.car));
                  exp = exp.cdr;
                  return checkframe;
              }
              return KStream.theEmptyStream;
         }

        /// <summary>
        /// Typed and registered as an RStatement, like the form-feed and execute constructors.
        /// </summary>
        public RptSetOutputConstructor(Environment e, Globals g):base(ReportSymbols.RptSetOutput) { 
                    env=e; 
                    globals=g;
                    this.type=ReportSymbols.RStatement;
                    e.defineVariable(ReportSymbols.RStatement, (Flowable)this); 
        }
    }

    /// <summary>
    /// Method closure for the page-trailer event; unlike the fixed-arity closures, it accepts any
    /// argument list and forwards all of it.
    /// </summary>
    [Serializable]
    public class RptOnPageTrailerResTo : ClosureAtom {
        /// <summary>
        /// Starts from an empty frame and treats the whole argument list as one segment.
        /// </summary>
        public Flowable MatchArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Object to a SegmentAtom spanning exp up to nil, that is, every argument, and
        /// returns the extended frame.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReportSymbols.Object, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); 
        }
        /// <summary>
        /// Builds (mark code a1 a2 ...) from RptMark, Code and the Object segment: crossAppend
        /// splices the segment's elements rather than nesting them, so args (a b) lead to
        /// RptOnPageTrailerOut receiving (mark code a b). RptMark and Code are not bound by
        /// MatchArgs and must be found by lookup from env.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
            return env.lookupVariable(ReportSymbols.RptOnPageTrailerOut).apply(env.lookupVariable(ReportSymbols.RptMark).crossCons(env.lookupVariable(ReportSymbols.Code).crossCons(env.lookupVariable(ReportSymbols.Object).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Continuation entered through GenericInternalFunction with label 0: it extends the
        /// captured environment with the head of each frame from the stream and evaluates with the
        /// globals carried in state[0]. The extended environment passes through the static
        /// InternalFunction.addjoinresult, which all callers share.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            if (label == 0) {
                InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());
                result = this.Evaluate(InternalFunction.addjoinresult,  (Globals)state[0]);
            }
            return result;
        }

        public int closureid= 0;
        public RptOnPageTrailerResTo(int cid, Environment env, Globals globals):base(env) { this.closureid=cid; }
        /// <summary>
        /// With closureid 0, the arguments are matched into a frame. For an ordinary call, the head
        /// of that frame is evaluated directly. For CallXOperator, the frame is instead flatmapped
        /// through a GenericInternalFunction that calls back into call with label 0, so results
        /// come out as a stream. If matching yields the empty stream, the same fallback as in the
        /// other closures applies.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Flowable result = null;
            Flowable checkframe = null;
            if (this.closureid == 0) {
                checkframe = this.MatchArgs(args, this.env, globals);
                if ((Object)checkframe != (Object)KStream.theEmptyStream) {
                    if ((Object)exp != (Object)ReportSymbols.CallXOperator) {
                        result = this.Evaluate(this.env.adjoin((Frame)(Object)checkframe.getHead()),  globals);
                    } else {
                        // The globals travel in this array because call receives only label, state
                        // and arg.
                        object [] tpl = {globals};
                        result = checkframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, tpl));
                    }
                }
            }
            if ((Object)checkframe == (Object)KStream.theEmptyStream) {
                if ((Object)exp == (Object)ReportSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result; 
        }

        public override ClosureAtom getcopy(Environment env) { return new RptOnPageTrailerResTo(this.closureid,env,null); }
    }

    /// <summary>
    /// Constructor for the page-trailer event, typed as REventDeclaration rather than RStatement.
    /// </summary>
    [Serializable]
    public class RptOnPageTrailerConstructor : TypeConstructor {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, (Flowable)new RptOnPageTrailerConstructor(env,globals)); }
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) { env.defineMethod(ReportSymbols.ResTo, (Flowable)new RptOnPageTrailerResTo(0, env, globals)); }
        }

        /// <summary>
        /// Requires exactly two elements, binding RptMark to the first and Code to the second;
        /// other lengths yield the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
              Frame checkframe = PairFrame.nil;
              if (exp.Length() == 2) {
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.RptMark, (Flowable)exp.car));
                  exp = exp.cdr;
                  checkframe = checkframe.addBinding(new Binding(ReportSymbols.Code, (Flowable)exp.car));
                  exp = exp.cdr;
                  return checkframe;
              }
              return KStream.theEmptyStream;
         }

        /// <summary>
        /// Records REventDeclaration as its type and defines that symbol as itself in e.
        /// </summary>
        public RptOnPageTrailerConstructor(Environment e, Globals g):base(ReportSymbols.RptOnPageTrailer) { 
                    env=e; 
                    globals=g;
                    this.type=ReportSymbols.REventDeclaration;
                    e.defineVariable(ReportSymbols.REventDeclaration, (Flowable)this); 
        }
    }

    /// <summary>
    /// Page-header counterpart of the trailer closure: same segment matching, stream handling and
    /// call continuation, but the assembled list goes to RptOnPageHeaderOut.
    /// </summary>
    [Serializable]
    public class RptOnPageHeaderResTo : ClosureAtom {
        public Flowable MatchArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchSegment(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReportSymbols.Object, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); 
        }
        /// <summary>
        /// For args (a), RptOnPageHeaderOut receives (mark code a), with the segment's elements
        /// spliced after the RptMark and Code values.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
            return env.lookupVariable(ReportSymbols.RptOnPageHeaderOut).apply(env.lookupVariable(ReportSymbols.RptMark).crossCons(env.lookupVariable(ReportSymbols.Code).crossCons(env.lookupVariable(ReportSymbols.Object).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            if (label == 0) {
                // As in the trailer closure, this assignment writes the shared static field before
                // Evaluate reads it back on the next line.
                InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());
                result = this.Evaluate(InternalFunction.addjoinresult,  (Globals)state[0]);
            }
            return result;
        }

        public int closureid= 0;
        public RptOnPageHeaderResTo(int cid, Environment env, Globals globals):base(env) { this.closureid=cid; }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Flowable result = null;
            Flowable checkframe = null;
            if (this.closureid == 0) {
                checkframe = this.MatchArgs(args, this.env, globals);
                if ((Object)checkframe != (Object)KStream.theEmptyStream) {
                    if ((Object)exp != (Object)ReportSymbols.CallXOperator) {
                        result = this.Evaluate(this.env.adjoin((Frame)(Object)checkframe.getHead()),  globals);
                    } else {
                        object [] tpl = {globals};
                        result = checkframe.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, tpl));
                    }
                }
            }
            if ((Object)checkframe == (Object)KStream.theEmptyStream) {
                if ((Object)exp == (Object)ReportSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result; 
        }

        public override ClosureAtom getcopy(Environment env) { return new RptOnPageHeaderResTo(this.closureid,env,null); }
    }

}

/*
 * Destructures a list into named bindings through pattern forms and defines the closures installed
 * as their LPrint and ResTo methods. Each form's match returns KStream.theEmptyStream on failure
 * or a frame of bindings on success. The segment forms scan split points in a loop and, on the
 * first hit, interleave that frame with a GenericPromise that resumes the scan through call with
 * label 0. Constructors bind each form to RescueVbStatement in the given environment, and execbody
 * installs closures with ids 0 and 1 only while that environment is not yet initialized.
 */
namespace Zenletia.VBUpgrade.Closures
{
#region dependencies
#pragma warning disable
    using Object = System.Object;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
#pragma warning restore
#endregion

    /// <summary>
    /// Matches lists of at least two elements: Handle gets the first, Buffer the last and RecNumber
    /// the segment between them, so (a b c d) gives Handle=a, RecNumber=(b c), Buffer=d.
    /// </summary>
    [System.Serializable]
    public class SegmentPatternForm : TypeConstructor {
        /// <summary>
        /// Constructing the form already binds it to RescueVbStatement in env; it is then also
        /// bound to functor in the same env.
        /// </summary>
        public static Flowable InstallSegmentForm (SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new SegmentPatternForm(env, globals));
        }
        /// <summary>
        /// The guard skips installation once env reports itself initialized; id 0 goes to LPrint
        /// and id 1 to ResTo.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if(!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new SegmentCollectClosure(0,env,globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new SegmentCollectClosure(1,env,globals));
            }
        }
        /// <summary>
        /// An empty list fails at once; otherwise the head is bound to Handle and the tail search
        /// starts with an empty middle segment, because exp and iseg begin equal.
        /// </summary>
        public override Flowable match (Compound exp,Environment env, Globals globals) {
            Frame res = PairFrame.nil;
            if(exp!=Compound.nil) {
                res = res.addBinding(new Binding(VbSymbolRegistry.Handle,exp.car));
                exp=exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return MatchSegments(exp,exp, res,env, globals);
        }
        /// <summary>
        /// Scans end positions for the middle segment: av spans iseg up to exp, and each step asks
        /// MatchLastElement whether exp is the final element. After Handle=a in (a b c d), exp=(b c
        /// d) and (c d) fail, and (d) succeeds with RecNumber=(b c), Buffer=d.
        /// </summary>
        public Flowable MatchSegments(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
            // cframe0 keeps the frame without RecNumber, so a resumed search binds its own new
            // segment instead of adding a second RecNumber.
            Frame cframe0=cframe;
            Flowable r = null;
            SegmentAtom av = new SegmentAtom(iseg,exp);
            // av is bound here and then widened by setEnd in the loop as exp advances.
            cframe = cframe.addBinding(new Binding(VbSymbolRegistry.RecNumber,av));
            while(exp!=Compound.nil) {
                // On success the frame is interleaved with a promise that holds this exp, iseg and
                // cframe0, so the next split is tried only when call label 0 runs. Because just
                // one position leaves a single element, the resumed search yields nothing more.
                if((r=MatchLastElement (exp,cframe, env, globals))!=KStream.theEmptyStream)
                    return r.interleave(new GenericPromise(this,0,new object[] {exp,iseg,cframe0,env,globals}));
                exp=exp.cdr;
                av.setEnd(exp);
            }
            // Reached only with exp nil, where MatchLastElement fails, so a one-element input such
            // as (a) produces the empty stream.
            return MatchLastElement (exp,cframe, env, globals);
        }
        public Flowable MatchLastElement(Compound exp,Frame cframe,Environment env, Globals globals) {
            // Succeeds only when exactly one element remains; the extended frame is returned
            // directly as the Flowable result.
            if((exp==Compound.nil||exp.cdr!=Compound.nil)) return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Buffer,exp.car));
            return cframe;
        }
    
        /// <summary>
        /// Resumption entry for the promise built in MatchSegments: state holds exp, iseg, cframe0,
        /// env and globals in that order, and the search restarts at exp.cdr. Any other label
        /// returns null.
        /// </summary>
        public override  Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:{
                    result = MatchSegments(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// The base receives VbGet as the functor; the form keeps e and g and binds itself to
        /// RescueVbStatement in e.
        /// </summary>
        public SegmentPatternForm (Environment e, Globals g) : base(VbSymbolRegistry.VbGet) {
            this.env = e;
            this.globals = g;
            type=VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
        }
    }

    /// <summary>
    /// Installed by NilPatternForm: id 0 returns CloseKeyword, and id 1 applies the VbCloseArrow
    /// variable to an empty list with a null expression.
    /// </summary>
    [System.Serializable]
    public class ChoiceClosure : ClosureAtom {
        public Flowable InvokeLookup(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolRegistry.VbCloseArrow).apply((Compound) Compound.nil,null,globals);
        }
        public Flowable GetChoiceResult(Environment env, Globals globals) {
            return BasicKeywords.CloseKeyword;
        }
        public int closureid = 0;
        public ChoiceClosure  (int cid, Environment env, Globals globals) : base(env) {
             closureid=cid;
        }
        /// <summary>
        /// Both ids accept only an empty args list and first extend env with the head of
        /// PairFrame.nil. An unknown closureid returns null and skips the check below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable theEmptyEnvironments = null;
            Flowable newenv = null;
            switch (closureid) {
                case 1: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp= InvokeLookup (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        // Non-empty args mark failure; exp then keeps the value the caller passed
                        // in and is checked below.
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp= GetChoiceResult (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                default: {
                    exp = null;
                    break;
                }
            }
            // On failure, exp equal to CallXOperator becomes the empty stream, any other
            // SymbolAtom is returned unchanged, and anything else throws
            // OutOfTheLanguageException.
            if((theEmptyEnvironments==KStream.theEmptyStream)) {
                if((exp==VbSymbolRegistry.CallXOperator))
                    exp = KStream.theEmptyStream;
                else
                   if((exp is SymbolAtom))
                       exp = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return exp;
        }
        
        /// <summary>
        /// The copy keeps closureid but is bound to the new env; null is passed for globals, which
        /// the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ChoiceClosure(this.closureid,env,null);
        }
    }

    /// <summary>
    /// Matches only the empty list and yields PairFrame.nil, a frame with no bindings; any other
    /// list yields the empty stream. Its functor VbClose is shared with RestPatternForm.
    /// </summary>
    [System.Serializable]
    public class NilPatternForm : TypeConstructor {
        public static Flowable InstallNilForm (SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new NilPatternForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals) {
            if(!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new ChoiceClosure(0,env,globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ChoiceClosure(1,env,globals));
            }
        }
        public override Flowable match (Compound exp,Environment env, Globals globals) {
            PairFrame res = PairFrame.nil;
            if(exp==Compound.nil)
               return res;
            return KStream.theEmptyStream;
        }
        public NilPatternForm (Environment e, Globals g) : base(VbSymbolRegistry.VbClose) {
            this.env = e;
            this.globals = g;
            type=VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
        }
    }

    /// <summary>
    /// Installed by RestPatternForm: id 1 applies VbCloseArrow to a list built by crossCons of the
    /// Handle value onto the Rest value crossAppended to nil, and id 0 returns CloseKeyword.
    /// </summary>
    [System.Serializable]
    public class ConsClosure : ClosureAtom {
        public Flowable BuildCrossProduct(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolRegistry.VbCloseArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Rest).crossAppend((Flowable) Compound.nil)),null,globals);
        }
        public Flowable GetConsResult(Environment env, Globals globals) {
            return BasicKeywords.CloseKeyword;
        }
        public int closureid = 0;
        public ConsClosure  (int cid, Environment env, Globals globals) : base(env) {
             closureid=cid;
        }
        /// <summary>
        /// Same dispatch as ChoiceClosure: empty args are required, and any other args fall through
        /// to the symbol check below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable theEmptyEnvironments = null;
            Flowable newenv = null;
            switch (closureid) {
                case 1: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp= BuildCrossProduct (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp= GetConsResult (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                default: {
                    exp = null;
                    break;
                }
            }
            if((theEmptyEnvironments==KStream.theEmptyStream)) {
                if((exp==VbSymbolRegistry.CallXOperator))
                    exp = KStream.theEmptyStream;
                else
                   if((exp is SymbolAtom))
                       exp = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return exp;
        }
        
        public override ClosureAtom getcopy(Environment env) {
            return new ConsClosure(this.closureid,env,null);
        }
    }

    /// <summary>
    /// Splits a non-empty list into its head, bound to Handle, and its whole tail, bound to Rest,
    /// giving one frame; (a b c) gives Handle=a and Rest=(b c).
    /// </summary>
    [System.Serializable]
    public class RestPatternForm : TypeConstructor {
        public static Flowable InstallRestForm (SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new RestPatternForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals) {
            if(!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new ConsClosure(0,env,globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ConsClosure(1,env,globals));
            }
        }
        public override Flowable match (Compound exp,Environment env, Globals globals) {
            Frame res = PairFrame.nil;
            if(exp!=Compound.nil) {
                res = res.addBinding(new Binding(VbSymbolRegistry.Handle,exp.car));
                exp=exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp,exp, res,env, globals);
        }
        /// <summary>
        /// The segment runs from exp to nil, so it covers the whole tail, which is empty for a
        /// one-element list; no promise is made, so there are no further alternatives.
        /// </summary>
        public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Rest,new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        public RestPatternForm (Environment e, Globals g) : base(VbSymbolRegistry.VbClose) {
            this.env = e;
            this.globals = g;
            type=VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
        }
    }

    /// <summary>
    /// Installed by TripleMatchForm: id 1 crossAppends FileModifiers onto a list of PathName,
    /// Handle and RecLength built with crossCons and applies VbOpenArrow to it; id 0 returns
    /// OpenKeyword.
    /// </summary>
    [System.Serializable]
    public class ListBuilderClosure2 : ClosureAtom {
        public Flowable BuildCombinations(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolRegistry.VbOpenArrow).apply(env.lookupVariable(VbSymbolRegistry.FileModifiers).crossAppend(env.lookupVariable(VbSymbolRegistry.PathName).crossCons(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.RecLength).crossCons((Flowable) Compound.nil)))),null,globals);
        }
        public Flowable GetListResult(Environment env, Globals globals) {
            return BasicKeywords.OpenKeyword;
        }
        public int closureid = 0;
        public ListBuilderClosure2  (int cid, Environment env, Globals globals) : base(env) {
             closureid=cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable theEmptyEnvironments = null;
            Flowable newenv = null;
            switch (closureid) {
                case 1: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp=BuildCombinations (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                case 0: {
                    if((args==Compound.nil)) {
                        newenv = PairFrame.nil;
                        exp=GetListResult (env.adjoin((Frame) newenv.getHead()), globals);
                    } else {
                        theEmptyEnvironments = KStream.theEmptyStream;
                    }
                    break;
                }
                default: {
                    exp = null;
                    break;
                }
            }
            if((theEmptyEnvironments==KStream.theEmptyStream)) {
                if((exp==VbSymbolRegistry.CallXOperator))
                    exp = KStream.theEmptyStream;
                else
                   if((exp is SymbolAtom))
                       exp = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return exp;
        }
        
        public override ClosureAtom getcopy(Environment env) {
            return new ListBuilderClosure2(this.closureid,env,null);
        }
    }

    /// <summary>
    /// Matches lists of three or more elements: FileModifiers gets a leading segment, and PathName,
    /// Handle and RecLength get the last three, so (m1 m2 p h r) gives FileModifiers=(m1 m2).
    /// </summary>
    [System.Serializable]
    public class TripleMatchForm : TypeConstructor {
        public static Flowable InstallTripleForm (SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,new TripleMatchForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals) {
            if(!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new ListBuilderClosure2(0,env,globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ListBuilderClosure2(1,env,globals));
            }
        }
        /// <summary>
        /// No head is bound here, so the prefix segment starts at the first element and is empty
        /// for a list of exactly three.
        /// </summary>
        public override Flowable match (Compound exp,Environment env, Globals globals) {
            PairFrame res = PairFrame.nil;
            return MatchElements(exp,exp, res,env, globals);
        }
        /// <summary>
        /// Grows the prefix one element per step until exactly three remain; for (m1 m2 p h r),
        /// lengths 5 and 4 fail and (p h r) succeeds. The promise resumes at (h r) with cframe0,
        /// where no three-element tail remains, so the stream holds one frame.
        /// </summary>
        public Flowable MatchElements(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
            Frame cframe0=cframe;
            Flowable r = null;
            SegmentAtom av = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(VbSymbolRegistry.FileModifiers,av));
            while(exp!=Compound.nil) {
                if((r=MatchTriple (exp,cframe, env, globals))!=KStream.theEmptyStream)
                    return r.interleave(new GenericPromise(this,0,new object[] {exp,iseg,cframe0,env,globals}));
                exp=exp.cdr;
                av.setEnd(exp);
            }
            return MatchTriple (exp,cframe, env, globals);
        }
        public Flowable MatchTriple(Compound exp,Frame cframe,Environment env, Globals globals) {
            // Only a remaining length of exactly 3 matches, and the three elements are bound in
            // list order.
            if((exp.Length()==3)) {
                cframe = cframe.addBinding(new Binding(VbSymbolRegistry.PathName,exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle,exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolRegistry.RecLength,exp.car));
                exp=exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Resumption for the promise from MatchElements, with the same state layout and exp.cdr
        /// restart as in SegmentPatternForm.call.
        /// </summary>
        public override  Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:{
                    result = MatchElements(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// The functor is VbOpen; like the other forms, it binds itself to RescueVbStatement in e.
        /// </summary>
        public TripleMatchForm (Environment e, Globals g) : base(VbSymbolRegistry.VbOpen) {
            this.env = e;
            this.globals = g;
            type=VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
        }
    }
}

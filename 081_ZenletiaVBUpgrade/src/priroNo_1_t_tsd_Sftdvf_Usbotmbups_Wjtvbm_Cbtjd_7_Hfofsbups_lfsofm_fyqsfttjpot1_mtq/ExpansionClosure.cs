/*
 * Two closure atoms turn an argument list into a call to an operator closure looked up in the
 * environment. Each instance's closureid, fixed at construction, picks the shape the arguments
 * must have and the marker operator that receives the result. apply first builds a Frame from the
 * arguments, or gets theEmptyStream when the shape does not match. It adjoins that frame to the
 * closure's env and runs a body that passes the bound values through ResOp before handing them to
 * the marker. On the streaming path, flatmap feeds the frame to a GenericInternalFunction, which
 * calls back into call with a label that selects the same body.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Binds the whole argument list as one segment and, by closureid, applies XorMarker (3),
    /// OrElseMarker (2), OrMarker (1) or AndMarker (0). The segment binding has no shape test, so
    /// no argument count is rejected here.
    /// </summary>
    [Serializable]
    public class ExpansionClosure : ClosureAtom
    {
        /// <summary>
        /// Starts from the empty PairFrame and delegates; exp is passed twice, once as the list and
        /// once as the segment argument.
        /// </summary>
        public Flowable BeginExpand3(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            return BindSegment3(
                exp, exp, initialframe, env, globals);
        }
        public Flowable BindSegment3(
            Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps exp in a SegmentAtom that runs up to Compound.nil and binds it to ParamsSym.
            // The returned Frame itself serves as the Flowable that apply reads back through
            // getHead. The assignment to cframe only changes the local parameter.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSym, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ExpandAndAppend3(
            Environment env, Globals globals)
        {
            // Looks up ParamsSym in the adjoined env and wraps it in a one-element list with
            // crossCons(nil), then applies ResOp to that list. ResOp's result is combined with nil
            // by crossAppend rather than crossCons, and XorMarker is applied to the outcome; both
            // apply calls pass null as exp.
            return env.lookupVariable(SymbolCatalog.XorMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil), null, globals).crossAppend(
                          Compound.nil), null, globals);
        }
        public Flowable BeginExpand2(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            return BindSegment2(
                exp, exp, initialframe, env, globals);
        }
        public Flowable BindSegment2(
            Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSym, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ExpandAndAppend2(
            Environment env, Globals globals)
        {
            // Same steps as the id-3 body, ending in OrElseMarker.
            return env.lookupVariable(SymbolCatalog.OrElseMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil), null, globals).crossAppend(
                          Compound.nil), null, globals);
        }
        public Flowable BeginExpand1(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            return BindSegment1(
                exp, exp, initialframe, env, globals);
        }
        public Flowable BindSegment1(
            Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSym, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ExpandAndAppend1(
            Environment env, Globals globals)
        {
            // Same steps as the id-3 body, ending in OrMarker.
            return env.lookupVariable(SymbolCatalog.OrMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil), null, globals).crossAppend(
                          Compound.nil), null, globals);
        }
        public Flowable BeginExpand0(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            return BindSegment0(
                exp, exp, initialframe, env, globals);
        }
        public Flowable BindSegment0(
            Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSym, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ExpandAndAppend0(
            Environment env, Globals globals)
        {
            // Same steps as the id-3 body, ending in AndMarker.
            return env.lookupVariable(SymbolCatalog.AndMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil), null, globals).crossAppend(
                          Compound.nil), null, globals);
        }
    
        /// <summary>
        /// Callback reached through flatmap: label equals the closureid that built the
        /// GenericInternalFunction, state[0] is the Globals captured in apply, and the head of arg
        /// is the Frame. Labels outside 0–3 return null.
        /// </summary>
        public override Flowable call(
        int label,
        Object[] state,
        Sexp arg)
        {
        Flowable returnvalue = null;
        switch(label)
            {
            case 3:
                // The adjoined environment is first stored in the static
                // InternalFunction.addjoinresult, so that field holds the environment from the
                // most recent callback, whichever closure wrote it.
                InternalFunction.addjoinresult = env.adjoin((Frame)((Sexp)(arg)).getHead());
                return (ExpandAndAppend3(InternalFunction.addjoinresult, (Globals)state[0]));
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)((Sexp)(arg)).getHead());
                return (ExpandAndAppend2(InternalFunction.addjoinresult, (Globals)state[0]));
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)((Sexp)(arg)).getHead());
                return (ExpandAndAppend1(InternalFunction.addjoinresult, (Globals)state[0]));
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)((Sexp)(arg)).getHead());
                return (ExpandAndAppend0(InternalFunction.addjoinresult, (Globals)state[0]));
            }
        return (returnvalue);
        }
    
     /// <summary>
     /// Set by the constructor; apply switches on it and getcopy carries it over to copies.
     /// </summary>
     public int closureid = 0;
    
        /// <summary>
        /// globals is not stored; only env is passed to the base constructor.
        /// </summary>
        public ExpansionClosure(int cid, Environment env, Globals globals) : base(env)
        {closureid = cid;}
    
        /// <summary>
        /// args is the argument list. exp is compared with CallXOperatorSym to choose between a
        /// direct single result and a stream built by flatmap, and it also decides the fallback
        /// when no frame is produced.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable returnvalue = null;
        Flowable parseret = null;
        switch(closureid)
            {
            case 3:
            parseret = BeginExpand3(args, env, globals);
            // Direct path: the frame is taken from getHead and adjoined once. Streaming path:
            // flatmap maps each element of parseret through call with label 3 and the captured
            // globals.
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = (!(exp==SymbolCatalog.CallXOperatorSym))?ExpandAndAppend3(env.adjoin((Frame)parseret.getHead()), globals):parseret.flatmap(new GenericInternalFunction(this, 3, new Object [] {globals}));
            break;
            case 2:
            parseret = BeginExpand2(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = (!(exp==SymbolCatalog.CallXOperatorSym))?ExpandAndAppend2(env.adjoin((Frame)parseret.getHead()), globals):parseret.flatmap(new GenericInternalFunction(this, 2, new Object [] {globals}));
            break;
            case 1:
            parseret = BeginExpand1(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = (!(exp==SymbolCatalog.CallXOperatorSym))?ExpandAndAppend1(env.adjoin((Frame)parseret.getHead()), globals):parseret.flatmap(new GenericInternalFunction(this, 1, new Object [] {globals}));
            break;
            case 0:
            parseret = BeginExpand0(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = (!(exp==SymbolCatalog.CallXOperatorSym))?ExpandAndAppend0(env.adjoin((Frame)parseret.getHead()), globals):parseret.flatmap(new GenericInternalFunction(this, 0, new Object [] {globals}));
            break;
            }
        // Only reached when the pattern produced theEmptyStream. Under CallXOperatorSym the result
        // is the empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
        // OutOfTheLanguageException. An id outside 0–3 matches no case, so parseret and
        // returnvalue both stay null.
        if (parseret==KStream.theEmptyStream)
            if (exp == SymbolCatalog.CallXOperatorSym)
                returnvalue = KStream.theEmptyStream;
            else
            if (exp is SymbolAtom)
            return exp;
            else
            throw new OutOfTheLanguageException(exp);
        return returnvalue;
        }
    
    public override ClosureAtom getcopy(Environment env)
    {
    // The copy keeps closureid but takes the new env; passing null for globals has no effect
    // because the constructor does not read it.
    return new ExpansionClosure(closureid, env, null);
    }
    
}

    /// <summary>
    /// By closureid, id 3 binds a segment and applies AndAlsoMarker. The other ids take fixed
    /// counts: id 2 takes one argument for NotMarker, id 1 takes one for AddressOfMarker, and id 0
    /// takes exactly two for BitShrMarker. Only id 3 has a streaming path, and its flatmap callback
    /// uses label 0.
    /// </summary>
    [Serializable]
    public class PairSplitClosure : ClosureAtom
    {
        public Flowable BeginSplit3(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            return BindSplit3(
                exp, exp, initialframe, env, globals);
        }
        public Flowable BindSplit3(
            Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSym, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable AppendSplit3(
            Environment env, Globals globals)
        {
            // Same construction as the segment bodies of ExpansionClosure, ending in
            // AndAlsoMarker.
            return env.lookupVariable(SymbolCatalog.AndAlsoMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil), null, globals).crossAppend(
                          Compound.nil), null, globals);
        }
        public Flowable FirstElementFrame(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            // The negated test accepts exactly one element: exp is not nil and its cdr is nil. For
            // (a), ParameterSym binds to a; for () or (a b), the method returns theEmptyStream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                initialframe = initialframe.addBinding(new Binding(SymbolCatalog.ParameterSym, exp.car));
                return (initialframe);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ConsFirstElement(
            Environment env, Globals globals)
        {
            // ResOp is applied to the one-element list holding the parameter, and its single
            // result is wrapped by crossCons(nil), so NotMarker receives a one-element argument
            // list.
            return env.lookupVariable(SymbolCatalog.NotMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.ParameterSym).crossCons(Compound.nil), null, globals).crossCons(
                          Compound.nil), null, globals);
        }
        public Flowable SecondElementFrame(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            // Same one-element test as FirstElementFrame, but the element is bound to FunIdSym.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                initialframe = initialframe.addBinding(new Binding(SymbolCatalog.FunIdSym, exp.car));
                return (initialframe);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ConsSecondElement(
            Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.AddressOfMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.FunIdSym).crossCons(Compound.nil), null, globals).crossCons(
                          Compound.nil), null, globals);
        }
        public Flowable TwoElementFrame(Compound exp, Environment env, Globals globals)
        {
            Frame initialframe = PairFrame.nil;
            // Example: for (a b), Exp1Sym binds a, the list advances, and Exp2Sym binds b. A list
            // of any other length gives theEmptyStream. The final step leaves the local exp at its
            // tail, which is not read again.
            if (exp.Length() == 2)
            {
                initialframe = initialframe.addBinding(new Binding(SymbolCatalog.Exp1Sym, exp.car));
                exp = exp.cdr;
                initialframe = initialframe.addBinding(new Binding(SymbolCatalog.Exp2Sym, exp.car));
                exp = exp.cdr;
                return (initialframe);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ConsTwoElements(
            Environment env, Globals globals)
        {
            // Each bound expression goes through its own ResOp call. The second result is consed
            // onto nil and the first onto that, giving a two-element list in argument order as
            // BitShrMarker's arguments.
            return env.lookupVariable(SymbolCatalog.BitShrMarker).apply(
                  env.lookupVariable(SymbolCatalog.ResOp).apply(
                      env.lookupVariable(SymbolCatalog.Exp1Sym).crossCons(Compound.nil), null, globals).crossCons(
                          env.lookupVariable(SymbolCatalog.ResOp).apply(
                              env.lookupVariable(SymbolCatalog.Exp2Sym).crossCons(Compound.nil), null, globals).crossCons(
                                  Compound.nil)), null, globals);
        }
    
        /// <summary>
        /// Only label 0 is handled, and it runs the id-3 body AppendSplit3; ids 0–2 never register
        /// a callback because apply calls their bodies directly.
        /// </summary>
        public override Flowable call(
        int label,
        Object[] state,
        Sexp arg)
        {
        Flowable returnvalue = null;
        switch(label)
            {
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)((Sexp)(arg)).getHead());
                return (AppendSplit3(InternalFunction.addjoinresult, (Globals)state[0]));
            }
        return (returnvalue);
        }
    
     public int closureid = 0;
    
        public PairSplitClosure(int cid, Environment env, Globals globals) : base(env)
        {closureid = cid;}
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable returnvalue = null;
        Flowable parseret = null;
        switch(closureid)
            {
            case 3:
            parseret = BeginSplit3(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = (!(exp==SymbolCatalog.CallXOperatorSym))?AppendSplit3(env.adjoin((Frame)parseret.getHead()), globals):parseret.flatmap(new GenericInternalFunction(this, 0, new Object [] {globals}));
            break;
            case 2:
            parseret = FirstElementFrame(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = ConsFirstElement(env.adjoin((Frame)parseret.getHead()), globals);
            break;
            case 1:
            parseret = SecondElementFrame(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = ConsSecondElement(env.adjoin((Frame)parseret.getHead()), globals);
            break;
            case 0:
            parseret = TwoElementFrame(args, env, globals);
            if (!(parseret==KStream.theEmptyStream))
                returnvalue = ConsTwoElements(env.adjoin((Frame)parseret.getHead()), globals);
            break;
            }
        // A wrong argument count for ids 0–2 lands here. For example, id 0 with (a b c) gives the
        // empty stream under CallXOperatorSym, otherwise exp itself if it is a symbol, and
        // otherwise an exception.
        if (parseret==KStream.theEmptyStream)
            if (exp == SymbolCatalog.CallXOperatorSym)
                returnvalue = KStream.theEmptyStream;
            else
            if (exp is SymbolAtom)
            return exp;
            else
            throw new OutOfTheLanguageException(exp);
        return returnvalue;
        }
    
    public override ClosureAtom getcopy(Environment env)
    {
    // The copy keeps closureid and binds to the new env; the null globals is never read by the
    // constructor.
    return new PairSplitClosure(closureid, env, null);
    }
    
}
}

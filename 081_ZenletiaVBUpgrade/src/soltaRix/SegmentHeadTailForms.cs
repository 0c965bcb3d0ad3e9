/*
 * Pattern-matching type constructors and their result closures, arranged in four pairs. Each
 * constructor's match checks the shape of a compound expression and binds its parts into a frame,
 * or returns the empty stream when the shape is wrong. On first execution against an environment
 * not yet initialized, execbody installs a closure as the ResTo method. When that closure is
 * applied, it binds its arguments into a frame and adjoins the frame to the closure's environment.
 * It then passes a list built from the matched and bound values to a result function looked up by
 * name. Under the CallxOperator the work goes through a flatmap that calls back into call, which
 * writes the adjoined environment to the static InternalFunction.addjoinresult before expanding.
 */
namespace Zenletia.VBUpgrade.soltaRix
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Result closure for SingleItemConstructor2, which installs it as ResTo; it prefixes the
    /// single matched item to whatever arguments it is applied to.
    /// </summary>
    [Serializable()]
    public class SegmentHeadClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply; only id 0 has a case, so any other id leaves apply
        /// returning null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Starts from the empty frame, so each application binds Params afresh and no binding from
        /// an earlier call carries over.
        /// </summary>
        public Flowable BeginExpand(Compound exp, Environment env, Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            return ExpandWithFrame(exp, exp, bindingframe, env, globals);
        }
        
        public Flowable ExpandWithFrame(Compound exp, Compound iseg, 
                Frame cframe, Environment env, Globals globals)
        {
            // The whole argument list is wrapped as one segment under Params, so any number of
            // arguments matches, the empty list included.
            return (cframe = cframe.addBinding(
                        new Binding(SymbolCatalog.Params,
                                    new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable ExpandSegment(Environment env, Globals globals)
        {
            // Builds the list by consing Name onto the spliced Params segment and applies
            // FormMnuNameResult to it. For example, Name bound to x and Params to the segment (a
            // b) give (x a b). Name is looked up in the closure's environment and is the name
            // SingleItemConstructor2.match binds.
            return
                env.lookupVariable(SymbolCatalog.FormMnuNameResult).apply(
                                         env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Callback used by the flatmap in apply; label 0 is the only label handled, and state[0]
        /// carries the Globals packed there.
        /// </summary>
        public override Flowable call(int label, object[] state,
                                          Sexp arg)
        {
            Flowable retval = null;
            
            switch (label)
            {
                case 0:

                    // The adjoined environment goes into a static field shared by every closure in
                    // this file before it is used, so a later call overwrites it.
                    InternalFunction.addjoinresult =
                        env.adjoin((Frame)arg.getHead());

                    retval = ExpandSegment(InternalFunction.addjoinresult, (Globals)state[0]);

                    break;
            
            }
            return retval;
        }
        public SegmentHeadClosure(int cid,
                           Environment env, Globals globals) : base(env)
        {
            closureid = cid;
            
        }
        
        /// <summary>
        /// The exp argument decides how the result is delivered: under the CallxOperator it is a
        /// stream mapped lazily over the frame; otherwise the frame's head is adjoined and expanded
        /// at once.
        /// </summary>
        public override Flowable apply(Compound args,
                                           Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable iSE = null;
            
            switch (closureid)
            {
                case 0:

                    iSE = BeginExpand(args, env, globals);
                
                    // This branch expands only when the binding step gave something other than the
                    // empty stream.
                    if (iSE != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval =
                                ExpandSegment(env.adjoin((Frame)iSE.getHead()), globals);
                        }
                        else
                        {
                            
                            // The flatmap sends each frame of the stream back through call with
                            // label 0, carrying globals in the state array, so each frame gets its
                            // own adjoined environment.
                            retval = iSE.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[]{globals}));
                        }
                    }
                
                    // When nothing was bound, the fallback depends on exp: the CallxOperator gets
                    // the empty stream, a symbol is returned as it is, and anything else is
                    // rejected.
                    if (iSE == KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallxOperator)
                        {
                            retval = KStream.theEmptyStream;
                        }
                        else if (exp is SymbolAtom)
                        {
                            retval = exp;
                        }
                        else
                        {
                            // Thrown only when binding failed and exp is neither the CallxOperator
                            // nor a symbol.
                            throw new OutOfTheLanguageException(exp);
                        }
                    }

                    break;
            }
            return retval;
        }
        /// <summary>
        /// The constructor does not keep globals, so passing null here loses nothing; the copy
        /// keeps the same id and is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentHeadClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor for a form with exactly one item, registered under the RMenuProperty type
    /// symbol; it pairs with SegmentHeadClosure.
    /// </summary>
    [Serializable()]
    public class SingleItemConstructor2 : TypeConstructor
    {
        public static Flowable DefineSingleItem(SymbolAtom functor,
                                                      Environment env,
                                                      Globals globals)
        {
            
            // Binds the functor to a new instance; the instance's constructor also binds the
            // RMenuProperty symbol to itself, so both names reach the same object.
            return env.defineVariable(functor,
                                      new SingleItemConstructor2(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                
                // ResTo is defined only while the environment reports it is not initialized, so a
                // run against an initialized environment leaves the existing method alone.
                env.defineMethod(SymbolCatalog.ResTo, new SegmentHeadClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp,
                                           Environment env,
                                           Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            
            // Accepts only a one-element list: the empty list fails the first test and a list of
            // two or more fails the cdr test, and both return the empty stream.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            // For the input (x), the frame holds Name bound to x.
            bindingframe =
                bindingframe.addBinding(
                    new Binding(SymbolCatalog.Name,
                                exp.car));

            return bindingframe;
        }
        
        public SingleItemConstructor2(Environment e,
                          Globals g) : base(SymbolCatalog.FormMnuName)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RMenuProperty;
            // Registering under the type symbol happens in the constructor, so every instance,
            // including those made by DefineSingleItem, overwrites that binding in the given
            // environment.
            e.defineVariable(SymbolCatalog.RMenuProperty, this);
        }
    }
    
    /// <summary>
    /// Result closure for SegmentConstructor2; it uses the same bind-then-expand flow as
    /// SegmentHeadClosure but splices two segments together.
    /// </summary>
    [Serializable()]
    public class SegmentTailClosure : ClosureAtom
    {
        public int closureid = 0;
        
        public Flowable BeginTailExpand(Compound exp, Environment env, Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            return TailExpandWithFrame(exp, exp, bindingframe, env, globals);
        }
        
        public Flowable TailExpandWithFrame(Compound exp, Compound iseg,
                Frame cframe, Environment env, Globals globals)
        {
            // As in the head closure, the whole argument list becomes one Params segment, so this
            // step takes any argument count.
            return (cframe = cframe.addBinding(
                        new Binding(SymbolCatalog.Params,
                                    new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable TailExpandSegment(Environment env, Globals globals)
        {
            // Properties is spliced in first, and Params is then spliced after it. This differs
            // from the head closure, where the leading item is consed and Params is appended.
            return
                env.lookupVariable(SymbolCatalog.PropertiesKeyResult).apply(
                                         env.lookupVariable(SymbolCatalog.Properties).crossAppend(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Flatmap callback: adjoins each frame's head to the closure environment, through the
        /// shared static field, and expands it.
        /// </summary>
        public override Flowable call(int label, object[] state,
                                          Sexp arg)
        {
            Flowable retval = null;
            
            switch (label)
            {
                case 0:

                    InternalFunction.addjoinresult =
                        env.adjoin((Frame)arg.getHead());

                    retval = TailExpandSegment(InternalFunction.addjoinresult, (Globals)state[0]);

                    break;
            
            }
            return retval;
        }
        public SegmentTailClosure(int cid,
                          Environment env, Globals globals) : base(env)
        {
            closureid = cid;
            
        }
        
        /// <summary>
        /// Same delivery rules as SegmentHeadClosure.apply: the CallxOperator yields a lazily
        /// mapped stream, any other exp expands at once, and the fallback applies only when binding
        /// gave the empty stream.
        /// </summary>
        public override Flowable apply(Compound args,
                                           Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable iSE = null;
            
            switch (closureid)
            {
                case 0:

                    // Binding always starts from the empty frame, so only Params from this call is
                    // in the frame adjoined below.
                    iSE = BeginTailExpand(args, env, globals);
                
                    if (iSE != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval =
                                TailExpandSegment(env.adjoin((Frame)iSE.getHead()), globals);
                        }
                        else
                        {
                            
                            retval = iSE.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[]{globals}));
                        }
                    }
                
                    if (iSE == KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallxOperator)
                        {
                            retval = KStream.theEmptyStream;
                        }
                        else if (exp is SymbolAtom)
                        {
                            retval = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }

                    break;
            }
            return retval;
        }
        /// <summary>
        /// Copies keep the closure id and take the new environment; globals is not stored, so null
        /// is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentTailClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor that accepts any list, registered under the RMenuProperties type symbol; it
    /// pairs with SegmentTailClosure.
    /// </summary>
    [Serializable()]
    public class SegmentConstructor2 : TypeConstructor
    {
        public static Flowable DefineSegment(SymbolAtom functor,
                                                      Environment env,
                                                      Globals globals)
        {
            
            return env.defineVariable(functor,
                                      new SegmentConstructor2(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // Installs the tail closure as ResTo only while the environment is not yet
            // initialized.
            if (!env.IsInitialized())
            {
                
                env.defineMethod(SymbolCatalog.ResTo, new SegmentTailClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp,
                                           Environment env,
                                           Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            // Unlike the other constructors' match methods, this one has no length check: every
            // input, the empty list included, becomes a Properties segment.
            return BindSegment(exp, exp, bindingframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg,
                Frame cframe, Environment env, Globals globals)
        {
            // The whole input is kept as one segment so SegmentTailClosure can later splice it in
            // front of its arguments.
            return (cframe = cframe.addBinding(
                        new Binding(SymbolCatalog.Properties,
                                    new SegmentAtom(exp, Compound.nil))));
        }
        
        public SegmentConstructor2(Environment e,
                          Globals g) : base(SymbolCatalog.PropertiesKey)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RMenuProperties;
            // Binds RMenuProperties to this instance each time one is built.
            e.defineVariable(SymbolCatalog.RMenuProperties, this);
        }
    }
    
    /// <summary>
    /// Result closure for PairPatternConstructor2; it takes no arguments of its own and only
    /// forwards the two values bound by match.
    /// </summary>
    [Serializable()]
    public class PairBuilderClosure : ClosureAtom
    {
        public int closureid = 0;
        
        public Flowable BuildPairEnv(Environment env, Globals globals)
        {
            // Conses Props and Events into a two-element list and applies FormMenuResult to it.
            // For example, match on (a b) binds Props to a and Events to b, and the call becomes
            // FormMenuResult applied to (a b).
            return
                env.lookupVariable(SymbolCatalog.FormMenuResult).apply(
                                         env.lookupVariable(SymbolCatalog.Props).crossCons(env.lookupVariable(SymbolCatalog.Events).crossCons(Compound.nil)), null, globals);
        }
        public PairBuilderClosure(int cid,
                          Environment env, Globals globals) : base(env)
        {
            closureid = cid;
            
        }
        
        /// <summary>
        /// Takes no flatmap route: with empty args it expands directly whatever exp is, and with
        /// any argument it goes to the fallback below.
        /// </summary>
        public override Flowable apply(Compound args,
                                           Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable iSE = null;
            
            switch (closureid)
            {
                case 0:

                    // Only the empty argument list matches; iSE is set to the empty frame in place
                    // of a frame built by a binding step, since there is nothing to bind.
                    if (args == Compound.nil)
                    {
                        iSE = PairFrame.nil;

                        retval = BuildPairEnv(env.adjoin((Frame)iSE.getHead()), globals);
                    }
                    else 
                    {
                        // Any argument at all counts as a failed match here.
                        iSE = KStream.theEmptyStream;
                    }
                
                    // Reached with a non-empty argument list: the CallxOperator gets the empty
                    // stream, a symbol comes back as it is, and other values throw.
                    if (iSE == KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallxOperator)
                        {
                            retval = KStream.theEmptyStream;
                        }
                        else if (exp is SymbolAtom)
                        {
                            retval = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }

                    break;
            }
            return retval;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Same copy rule as the other closures: same id, new environment, no globals kept.
            return new PairBuilderClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Two-part constructor registered under the RStatement type symbol; its match binds Props and
    /// Events, which PairBuilderClosure reads back.
    /// </summary>
    [Serializable()]
    public class PairPatternConstructor2 : TypeConstructor
    {
        public static Flowable DefinePair(SymbolAtom functor,
                                                      Environment env,
                                                      Globals globals)
        {
            
            return env.defineVariable(functor,
                                      new PairPatternConstructor2(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // Installs PairBuilderClosure as ResTo only while the environment is not yet
            // initialized.
            if (!env.IsInitialized())
            {
                
                env.defineMethod(SymbolCatalog.ResTo, new PairBuilderClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp,
                                           Environment env,
                                           Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            
            // Only lists of exactly two elements match; one or three elements give the empty
            // stream, so the two car reads below always find an element.
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }

            bindingframe =
                bindingframe.addBinding(
                    new Binding(SymbolCatalog.Props,
                                exp.car));

            // Advancing exp moves to the second element, which becomes Events.
            exp = exp.cdr;

            bindingframe =
                bindingframe.addBinding(
                    new Binding(SymbolCatalog.Events,
                                exp.car));

            exp = exp.cdr;

            // For the input (a b) the frame holds Props bound to a and Events bound to b.
            return bindingframe;
        }
        
        public PairPatternConstructor2(Environment e,
                          Globals g) : base(SymbolCatalog.FormMenu)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RStatement;
            // Binds RStatement to this instance in the given environment when the instance is
            // built.
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    
    /// <summary>
    /// Result closure for TwoElementConstructor; it prefixes the two matched values to the
    /// arguments it is applied to.
    /// </summary>
    [Serializable()]
    public class TripleBuilderClosure : ClosureAtom
    {
        public int closureid = 0;
        
        public Flowable BeginTripleExpand(Compound exp, Environment env, Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            return TripleExpandWithFrame(exp, exp, bindingframe, env, globals);
        }
        
        public Flowable TripleExpandWithFrame(Compound exp, Compound iseg,
                Frame cframe, Environment env, Globals globals)
        {
            // All arguments are bound as one segment under Object, so any count is accepted.
            return (cframe = cframe.addBinding(
                        new Binding(SymbolCatalog.Object,
                                    new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable TripleExpandSegment(Environment env, Globals globals)
        {
            // Conses InputMark and Code in front of the spliced Object segment. For example,
            // InputMark i, Code c and arguments (o1 o2) give FormOnSelectOptionResult applied to
            // (i c o1 o2).
            return
                env.lookupVariable(SymbolCatalog.FormOnSelectOptionResult).apply(
                                         env.lookupVariable(SymbolCatalog.InputMark).crossCons(env.lookupVariable(SymbolCatalog.Code).crossCons(env.lookupVariable(SymbolCatalog.Object).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Label 0 is the only label, used by the flatmap in apply; state[0] holds the Globals.
        /// </summary>
        public override Flowable call(int label, object[] state,
                                          Sexp arg)
        {
            Flowable retval = null;
            
            switch (label)
            {
                case 0:

                    InternalFunction.addjoinresult =
                        env.adjoin((Frame)arg.getHead());

                    retval = TripleExpandSegment(InternalFunction.addjoinresult, (Globals)state[0]);

                    break;
            
            }
            return retval;
        }
        public TripleBuilderClosure(int cid,
                          Environment env, Globals globals) : base(env)
        {
            closureid = cid;
            
        }
        
        public override Flowable apply(Compound args,
                                           Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable iSE = null;
            
            switch (closureid)
            {
                case 0:

                    // Object is bound in a fresh frame; InputMark and Code are not in that frame
                    // and are looked up in the closure's environment when the frame is adjoined.
                    iSE = BeginTripleExpand(args, env, globals);
                
                    if (iSE != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval =
                                TripleExpandSegment(env.adjoin((Frame)iSE.getHead()), globals);
                        }
                        else
                        {
                            
                            // Under the CallxOperator each frame is expanded lazily through call.
                            retval = iSE.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[]{globals}));
                        }
                    }
                
                    // The fallback runs only if binding gave the empty stream, with the same
                    // CallxOperator, symbol and exception cases as the other closures.
                    if (iSE == KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallxOperator)
                        {
                            retval = KStream.theEmptyStream;
                        }
                        else if (exp is SymbolAtom)
                        {
                            retval = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }

                    break;
            }
            return retval;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Copies keep the id and the given environment; globals is not stored, so null is
            // passed.
            return new TripleBuilderClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Two-part constructor registered under the REventDeclaration type symbol; its match binds
    /// InputMark and Code for TripleBuilderClosure.
    /// </summary>
    [Serializable()]
    public class TwoElementConstructor : TypeConstructor
    {
        public static Flowable DefineTwoElement(SymbolAtom functor,
                                                      Environment env,
                                                      Globals globals)
        {
            
            return env.defineVariable(functor,
                                      new TwoElementConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                
                // Installs TripleBuilderClosure as ResTo only while the environment is not yet
                // initialized.
                env.defineMethod(SymbolCatalog.ResTo, new TripleBuilderClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp,
                                           Environment env,
                                           Globals globals)
        {
            Frame bindingframe = PairFrame.nil;
            
            // Exactly two elements are required; any other length gives the empty stream before
            // any car is read.
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }

            // For the input (i c), InputMark is bound to i and, after advancing, Code to c.
            bindingframe =
                bindingframe.addBinding(
                    new Binding(SymbolCatalog.InputMark,
                                exp.car));

            exp = exp.cdr;

            bindingframe =
                bindingframe.addBinding(
                    new Binding(SymbolCatalog.Code,
                                exp.car));

            exp = exp.cdr;

            return bindingframe;
        }
        
        public TwoElementConstructor(Environment e,
                          Globals g) : base(SymbolCatalog.FormOnSelectOption)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.REventDeclaration;
            // Binds REventDeclaration to this instance in the given environment when the instance
            // is built.
            e.defineVariable(SymbolCatalog.REventDeclaration, this);
        }
    }
}

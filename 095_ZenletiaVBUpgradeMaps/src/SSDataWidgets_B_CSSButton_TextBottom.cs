/*
 * Supplies closures for the Kablok evaluator that each map one member of a button type during an
 * upgrade. The TextBottom, TextLeft, TextRight and ColOffset closures accept exactly one argument,
 * bind it to ESymbol and pass it to the function found under LogWasNotUpgradedFunc. That function
 * is first built from a Segment of a cached one-element call form. The Click closure instead
 * matches its argument against two event forms and returns a descriptive list, or nil when neither
 * fits. Each helper signals a failed match by returning KStream.theEmptyStream, and a successful
 * helper's frame is adjoined onto the closure's captured environment before any variable is looked
 * up. The call forms are cached in static fields of UpgradeMappingTable and built on first use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for TextBottom; its argument is reported through LogWasNotUpgradedFunc together with
    /// the TextBottom call form.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_CSSButton_TextBottom : ClosureAtom
    {
        public SSDataWidgets_B_CSSButton_TextBottom(Environment env) : base(env)
        {
        }
        /// <summary>
        /// Rejects anything but a single argument by throwing. It then evaluates
        /// LogWasNotUpgradedFunc(Segment(callForm) ++ nil) and applies the function that returns to
        /// the one-element list holding the bound argument.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            {
                Environment callEnv = null;
                // callEnv is still null here; the frame is built without consulting any
                // environment.
                Flowable bindings = BindFirstArgument(args,callEnv,globals);
                // The empty stream is compared by reference as the helper's failure sentinel, so
                // the helper must return exactly that instance on failure.
                if(bindings == KStream.theEmptyStream)
                {
                    throw new Exception("Map out the language");
                }
                // The new frame extends the environment captured at construction, so ESymbol
                // resolves to the argument while the other catalog symbols resolve through the
                // captured scope.
                callEnv = env.adjoin((Frame)bindings.getHead());
                // The ?? assignment builds the one-element form (TextBottomName) only when the
                // static field is null, and every later call reuses that same Compound. Segment's
                // result is crossAppended with nil before it reaches LogWasNotUpgradedFunc.
                return (callEnv.lookupVariable(SymbolAtomCatalog.LogWasNotUpgradedFunc)).apply((callEnv.lookupVariable(SymbolAtomCatalog.Segment)).apply(UpgradeMappingTable.TextBottomCall ?? (UpgradeMappingTable.TextBottomCall = new Compound((Sexp)UpgradeMappingTable.TextBottomName,(Compound)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil),null,globals).apply((callEnv.lookupVariable(SymbolAtomCatalog.ESymbol)).crossCons((Flowable)Compound.nil),null,globals);
            }
        }
        /// <summary>
        /// Returns a Frame on success, and callers cast its head back to a Frame. For example, args
        /// (x) yields a frame binding ESymbol to x, while () or (x y) yield the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The condition holds only for a non-empty list whose tail is nil, that is, a list of
            // exactly one element.
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                // addBinding returns the extended frame, so the result must be reassigned;
                // PairFrame.nil itself stays empty.
                cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ESymbol,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same flow as TextBottom, but it uses the TextLeftCall cache and TextLeftName.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_CSSButton_TextLeft : ClosureAtom
    {
        public SSDataWidgets_B_CSSButton_TextLeft(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            {
                Environment callEnv = null;
                Flowable bindings = BindFirstArgument(args,callEnv,globals);
                if(bindings == KStream.theEmptyStream)
                {
                    throw new Exception("Map out the language");
                }
                callEnv = env.adjoin((Frame)bindings.getHead());
                return (callEnv.lookupVariable(SymbolAtomCatalog.LogWasNotUpgradedFunc)).apply((callEnv.lookupVariable(SymbolAtomCatalog.Segment)).apply(UpgradeMappingTable.TextLeftCall ?? (UpgradeMappingTable.TextLeftCall = new Compound((Sexp)UpgradeMappingTable.TextLeftName,(Compound)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil),null,globals).apply((callEnv.lookupVariable(SymbolAtomCatalog.ESymbol)).crossCons((Flowable)Compound.nil),null,globals);
            }
        }
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ESymbol,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same flow as TextBottom, but it uses the TextRightCall cache and TextRightName.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_CSSButton_TextRight : ClosureAtom
    {
        public SSDataWidgets_B_CSSButton_TextRight(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            {
                Environment callEnv = null;
                Flowable bindings = BindFirstArgument(args,callEnv,globals);
                if(bindings == KStream.theEmptyStream)
                {
                    throw new Exception("Map out the language");
                }
                callEnv = env.adjoin((Frame)bindings.getHead());
                return (callEnv.lookupVariable(SymbolAtomCatalog.LogWasNotUpgradedFunc)).apply((callEnv.lookupVariable(SymbolAtomCatalog.Segment)).apply(UpgradeMappingTable.TextRightCall ?? (UpgradeMappingTable.TextRightCall = new Compound((Sexp)UpgradeMappingTable.TextRightName,(Compound)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil),null,globals).apply((callEnv.lookupVariable(SymbolAtomCatalog.ESymbol)).crossCons((Flowable)Compound.nil),null,globals);
            }
        }
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ESymbol,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same flow as TextBottom, but it uses the ColOffsetCall cache and ColOffsetName.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_CSSButton_ColOffset : ClosureAtom
    {
        public SSDataWidgets_B_CSSButton_ColOffset(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            {
                Environment callEnv = null;
                Flowable bindings = BindFirstArgument(args,callEnv,globals);
                if(bindings == KStream.theEmptyStream)
                {
                    throw new Exception("Map out the language");
                }
                callEnv = env.adjoin((Frame)bindings.getHead());
                return (callEnv.lookupVariable(SymbolAtomCatalog.LogWasNotUpgradedFunc)).apply((callEnv.lookupVariable(SymbolAtomCatalog.Segment)).apply(UpgradeMappingTable.ColOffsetCall ?? (UpgradeMappingTable.ColOffsetCall = new Compound((Sexp)UpgradeMappingTable.ColOffsetName,(Compound)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil),null,globals).apply((callEnv.lookupVariable(SymbolAtomCatalog.ESymbol)).crossCons((Flowable)Compound.nil),null,globals);
            }
        }
        public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ESymbol,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Closure for the Click event. It recognises an event declaration form and an event call form,
    /// each with no arguments, and describes how each is migrated.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_CSSButton_Click : ClosureAtom
    {
        public SSDataWidgets_B_CSSButton_Click(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            {
                Environment matched = null;
                // The environment returned by MUtils.mmpat is the one in which Kind is looked up
                // next; it replaces the captured env for the rest of the call.
                matched = MUtils.mmpat(SymbolAtomCatalog.Kind,args,env);
                return RegisterClickHandler(matched,globals);
            }
        }
        /// <summary>
        /// The env parameter shadows the captured field, so every lookup here goes through the
        /// matched environment. The two header forms are tried in order, declaration first.
        /// </summary>
        public Flowable RegisterClickHandler(Environment env,Globals globals)
        {
            // Only the head of the Kind value is examined as the expression to classify.
            Sexp ast = env.lookupVariable(SymbolAtomCatalog.Kind).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // On a match the frame is PairFrame.nil with nothing added, so the adjoin below
            // introduces no new bindings before ListSymbol is looked up.
            if(!((result = ReadFirstHeader(ast,frame,env,globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)result.getHead());
                // Builds a five-element quoted list: DefaultRubyEventMigration, "Click", the
                // event-args type name, the handler type name, and
                // RubyEventCorrectionChangeToDefault.
                return (env.lookupVariable(SymbolAtomCatalog.ListSymbol)).apply(new QuotedAtom((Sexp)SymbolAtomCatalog.DefaultRubyEventMigration).crossCons(new QuotedAtom((Sexp)new StringAtom("Click")).crossCons(new QuotedAtom((Sexp)new StringAtom("System.EventArgs")).crossCons(new QuotedAtom((Sexp)new StringAtom("System.EventHandler")).crossCons(new QuotedAtom((Sexp)SymbolAtomCatalog.RubyEventCorrectionChangeToDefault).crossCons((Flowable)Compound.nil))))),null,globals);
            }
            else
            {
                // Reached only when the expression is not an argument-free ApplyEventDecl form.
                if(!((result = ReadSecondHeader(ast,frame,env,globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)result.getHead());
                    // A three-element quoted list for the call form: DefaultRubyCallEventFun,
                    // "Click" and RubyCallDefaultCorrection.
                    return (env.lookupVariable(SymbolAtomCatalog.ListSymbol)).apply(new QuotedAtom((Sexp)SymbolAtomCatalog.DefaultRubyCallEventFun).crossCons(new QuotedAtom((Sexp)new StringAtom("Click")).crossCons(new QuotedAtom((Sexp)SymbolAtomCatalog.RubyCallDefaultCorrection).crossCons((Flowable)Compound.nil))),null,globals);
                }
                else
                {
                    // Nil, not the empty stream, is what the caller receives when neither form
                    // matches.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the functor differs; otherwise its
        /// result is treated as a Compound whose cdr holds the arguments.
        /// </summary>
        public Flowable ReadFirstHeader(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtomCatalog.ApplyEventDecl)) != null)
            {
                return CloseFirstHeader(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CloseFirstHeader(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Only an argument-free form such as (ApplyEventDecl) matches; any trailing argument
            // yields the empty stream.
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mirrors ReadFirstHeader but requires the ApplyEventCall functor.
        /// </summary>
        public Flowable ReadSecondHeader(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtomCatalog.ApplyEventCall)) != null)
            {
                return CloseSecondHeader(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like CloseFirstHeader, it accepts only an empty argument tail and returns the incoming
        /// frame unchanged.
        /// </summary>
        public Flowable CloseSecondHeader(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

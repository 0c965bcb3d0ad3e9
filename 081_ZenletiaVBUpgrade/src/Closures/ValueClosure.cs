/*
 * Defines list-shape patterns and the closures that go with them, for an evaluator that matches
 * compound expressions against patterns. Three patterns accept only a non-empty list: they bind
 * Handle to its first element and Items to a segment over the rest. Two accept only the empty list
 * and succeed with an empty frame. A failed match returns the empty stream. On an uninitialized
 * environment, each pattern's execbody installs two closures of one class, with id 0 under LPrint
 * and id 1 under ResTo; each closure's apply acts only on an empty argument list and otherwise
 * hands back its exp symbol or throws.
 */
namespace Zenletia.VBUpgrade.Closures
{

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Pattern for a non-empty list that splits it into a head and a rest segment; its methods are
    /// HeadSegmentClosure instances.
    /// </summary>
    [System.Serializable()]
    public class HeadSegmentPattern : TypeConstructor
    {

        /// <summary>
        /// Binds functor to a new pattern and returns what defineVariable returns; the constructor
        /// has already bound RescueVbStatement in the same environment to that same object.
        /// </summary>
        public static Flowable InstallSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new HeadSegmentPattern(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only while the environment is not yet initialized, so a repeated
            // execbody call leaves the installed closures in place.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolRegistry.LPrint, new HeadSegmentClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new HeadSegmentClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame tframe = PairFrame.nil;
            // For (x y z), Handle is bound to x and exp moves on to (y z); for a single element
            // (x), exp becomes nil and the rest segment is empty.
            if (exp != Compound.nil)
            {
                tframe = tframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            }
            else
            {
                // An empty list fails this pattern; the empty stream is how failure is reported,
                // unlike the empty frame that counts as success.
                return KStream.theEmptyStream;
            }
            return this.BindSegmentFrame(exp, exp, tframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Items holds a SegmentAtom running from the remaining list up to nil, so it spans
            // every element after the head.
            return cframe.addBinding(new Binding(VbSymbolRegistry.Items, new SegmentAtom(exp, Compound.nil)));
        }

        public HeadSegmentPattern(Environment e, Globals g) : 
                base(VbSymbolRegistry.VbInput)
        {
            this.env = e;
            this.globals = g;
            // The pattern records RescueVbStatement as its type and also publishes itself under
            // that name in e, so lookups of the type name reach this instance.
            this.type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }

    /// <summary>
    /// Closure pair installed by EmptyPattern: id 0 returns a fixed representation, and id 1
    /// delegates to whatever SemiColonArrow names.
    /// </summary>
    [System.Serializable()]
    public class ValueClosure : ClosureAtom
    {

        public Flowable ApplyLookupClosure(Environment env, Globals globals)
        {
            // SemiColonArrow is looked up in the given environment on each call, then applied to
            // an empty argument list with a null expression.
            return env.lookupVariable(VbSymbolRegistry.SemiColonArrow).apply(Compound.nil, null, globals);
        }

        public Flowable GetDefaultValue(Environment env, Globals globals)
        {
            // The result is a constant and does not depend on env or globals.
            return BasicKeywords.EmptyRepresentation;
        }

        /// <summary>
        /// Chooses the branch in apply; only 0 and 1 are handled, and getcopy carries the value
        /// over.
        /// </summary>
        public int closureid = 0;

        public ValueClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable nextcall = null;
            Flowable newframe = null;
            // Both branches take the same path: an empty args list succeeds, and any other list
            // marks the call as unmatched by setting newframe to the empty stream. An id other
            // than 0 or 1 leaves both locals null, so apply returns null.
            switch (this.closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        // The closure's env is extended with the head of the empty pair frame, so
                        // the call adds no bindings of its own.
                        nextcall = this.ApplyLookupClosure(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.GetDefaultValue(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // Unmatched calls are resolved from exp: CallXOperator gives the empty stream, any
            // other symbol is returned unchanged, and a non-symbol throws
            // OutOfTheLanguageException.
            if ((newframe == KStream.theEmptyStream))
            {
                if ((exp == VbSymbolRegistry.CallXOperator))
                {
                    nextcall = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        nextcall = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return nextcall;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but uses the new environment; passing null for globals loses
            // nothing because the constructor does not store it.
            return new ValueClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Pattern that matches only the empty list; its methods are ValueClosure instances.
    /// </summary>
    [System.Serializable()]
    public class EmptyPattern : TypeConstructor
    {

        public static Flowable InstallEmptyPattern(SymbolAtom functor, Environment env, Globals globals)
        {
            // Same installation scheme as the other patterns: functor and the type name
            // RescueVbStatement both end up bound to the new instance.
            return env.defineVariable(functor, new EmptyPattern(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolRegistry.LPrint, new ValueClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ValueClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame tframe = PairFrame.nil;
            // A match succeeds only on nil and returns the empty frame PairFrame.nil, which has no
            // bindings; any non-empty list yields the empty stream.
            if (exp == Compound.nil)
            {
                return tframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public EmptyPattern(Environment e, Globals g) : 
                base(VbSymbolRegistry.SemiColon)
        {
            this.env = e;
            this.globals = g;
            this.type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }

    /// <summary>
    /// Same structure as ValueClosure, except that id 1 delegates to CommaArrow.
    /// </summary>
    [System.Serializable()]
    public class ThunkClosure : ClosureAtom
    {

        public Flowable ApplyLookupThunk(Environment env, Globals globals)
        {
            // Resolves CommaArrow at call time and applies it with no arguments and a null exp.
            return env.lookupVariable(VbSymbolRegistry.CommaArrow).apply(Compound.nil, null, globals);
        }

        public Flowable GetFallbackValue(Environment env, Globals globals)
        {
            return BasicKeywords.EmptyRepresentation;
        }

        public int closureid = 0;

        public ThunkClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// For example, id 1 called with nil args returns the CommaArrow result; called with (a)
        /// and exp being some symbol s other than CallXOperator, it returns s.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable nextcall = null;
            Flowable newframe = null;
            switch (this.closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.ApplyLookupThunk(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.GetFallbackValue(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached only when args was non-empty; a non-symbol exp here ends evaluation with
            // OutOfTheLanguageException.
            if ((newframe == KStream.theEmptyStream))
            {
                if ((exp == VbSymbolRegistry.CallXOperator))
                {
                    nextcall = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        nextcall = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return nextcall;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new ThunkClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Empty-list pattern like EmptyPattern, but its type is RExpression instead of
    /// RescueVbStatement.
    /// </summary>
    [System.Serializable()]
    public class NilPattern : TypeConstructor
    {

        public static Flowable InstallNilPattern(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new NilPattern(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // ThunkClosure ids 0 and 1 become the LPrint and ResTo methods of this pattern.
                env.defineMethod(VbSymbolRegistry.LPrint, new ThunkClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ThunkClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame tframe = PairFrame.nil;
            // Only nil matches, giving an empty success frame; every other list gives the empty
            // stream.
            if (exp == Compound.nil)
            {
                return tframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public NilPattern(Environment e, Globals g) : 
                base(VbSymbolRegistry.Comma)
        {
            this.env = e;
            this.globals = g;
            // Both the type field and the published variable use RExpression, so this pattern does
            // not occupy the RescueVbStatement name.
            this.type = VbSymbolRegistry.RExpression;
            e.defineVariable(VbSymbolRegistry.RExpression, this);
        }
    }

    /// <summary>
    /// Closure pair installed by PairPattern. Id 1 rebuilds an argument from the bindings Handle
    /// and Items and passes it to VbPrintLineArrow; id 0 returns the print-line representation.
    /// </summary>
    [System.Serializable()]
    public class ProductClosure : ClosureAtom
    {

        public Flowable ApplyCrossProduct(Environment env, Globals globals)
        {
            // Handle and Items are looked up through env, so the bindings from a PairPattern match
            // must be visible there. Items is crossAppended onto nil, Handle is crossConsed onto
            // the result, and that value is the argument list for VbPrintLineArrow.
            return env.lookupVariable(VbSymbolRegistry.VbPrintLineArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Items).crossAppend(Compound.nil)), null, globals);
        }

        public Flowable GetProductFallback(Environment env, Globals globals)
        {
            // Fixed value used by the id 0 method regardless of any bindings.
            return BasicKeywords.PrintLineRepresentation;
        }

        public int closureid = 0;

        public ProductClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// The same acceptance rule as the other closures: only an empty args list reaches the
        /// lookup or constant branch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable nextcall = null;
            Flowable newframe = null;
            switch (this.closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.ApplyCrossProduct(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.GetProductFallback(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // With non-empty args, the result depends only on exp: the empty stream for
            // CallXOperator, exp itself for other symbols, and an exception otherwise.
            if ((newframe == KStream.theEmptyStream))
            {
                if ((exp == VbSymbolRegistry.CallXOperator))
                {
                    nextcall = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        nextcall = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return nextcall;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinding to env matters here, because ApplyCrossProduct reads Handle and Items from
            // the environment the closure holds.
            return new ProductClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Head-and-rest pattern named VbPrintLine; its ProductClosure methods consume the Handle and
    /// Items it binds.
    /// </summary>
    [System.Serializable()]
    public class PairPattern : TypeConstructor
    {

        public static Flowable InstallPairPattern(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairPattern(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolRegistry.LPrint, new ProductClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ProductClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame tframe = PairFrame.nil;
            // For (p q), Handle becomes p and the rest (q) goes on to BindRestSegment; nil fails
            // with the empty stream.
            if (exp != Compound.nil)
            {
                tframe = tframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, tframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Adds Items as a segment from the rest list to nil onto the frame that already holds
            // Handle, so a successful match binds both names.
            return cframe.addBinding(new Binding(VbSymbolRegistry.Items, new SegmentAtom(exp, Compound.nil)));
        }

        public PairPattern(Environment e, Globals g) : 
                base(VbSymbolRegistry.VbPrintLine)
        {
            this.env = e;
            this.globals = g;
            this.type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }

    /// <summary>
    /// Closure pair installed by TuplePattern, mirroring ProductClosure but targeting VbPrintArrow
    /// and the plain print representation.
    /// </summary>
    [System.Serializable()]
    public class ListProductClosure : ClosureAtom
    {

        public Flowable ApplyListProduct(Environment env, Globals globals)
        {
            // Reassembles Handle and Items in the same way as ApplyCrossProduct and hands the
            // result to the VbPrintArrow closure found in env.
            return env.lookupVariable(VbSymbolRegistry.VbPrintArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Items).crossAppend(Compound.nil)), null, globals);
        }

        public Flowable GetListFallback(Environment env, Globals globals)
        {
            return BasicKeywords.PrintRepresentation;
        }

        public int closureid = 0;

        public ListProductClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Id 0 gives PrintRepresentation and id 1 gives the VbPrintArrow call, both only for empty
        /// args.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable nextcall = null;
            Flowable newframe = null;
            switch (this.closureid)
            {
                case 1:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.ApplyListProduct(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        newframe = PairFrame.nil;
                        nextcall = this.GetListFallback(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // A non-empty args list falls through to exp handling, which may throw
            // OutOfTheLanguageException.
            if ((newframe == KStream.theEmptyStream))
            {
                if ((exp == VbSymbolRegistry.CallXOperator))
                {
                    nextcall = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        nextcall = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return nextcall;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new ListProductClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Head-and-rest pattern named VbPrint, paired with ListProductClosure methods.
    /// </summary>
    [System.Serializable()]
    public class TuplePattern : TypeConstructor
    {

        public static Flowable InstallTuplePattern(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new TuplePattern(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Each pattern class installs its own closure class, so LPrint and ResTo resolve
                // to different behaviour per pattern environment.
                env.defineMethod(VbSymbolRegistry.LPrint, new ListProductClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new ListProductClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame tframe = PairFrame.nil;
            // Same split as PairPattern: the first element goes to Handle, and a non-empty
            // requirement makes nil a failed match.
            if (exp != Compound.nil)
            {
                tframe = tframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindTailSegment(exp, exp, tframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Because the segment ends at nil, Items covers the whole tail, for example (b c) when
            // matching (a b c).
            return cframe.addBinding(new Binding(VbSymbolRegistry.Items, new SegmentAtom(exp, Compound.nil)));
        }

        public TuplePattern(Environment e, Globals g) : 
                base(VbSymbolRegistry.VbPrint)
        {
            this.env = e;
            this.globals = g;
            // This also publishes the pattern as RescueVbStatement in e, alongside the other
            // head-and-rest and empty-list patterns that use the same name.
            this.type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }
}

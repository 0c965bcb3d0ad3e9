/*
 * Three closure classes, one per combo event name (InitColumnProps, KeyDown, KeyPress), share one
 * dispatch pattern. Each class binds its incoming argument list to Names.ArgsSymbol and takes the
 * head of that list. It then tries two zero-argument patterns in a fixed order: a
 * ValueChangedFunctorSymbol term, then a FunctorCheckSymbol term. The first pattern that matches
 * decides which list is passed to the function bound to Names.ApplySymbol. If neither pattern
 * matches, apply returns an empty compound.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.VBUpgrade.Maps.Mappings;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using p0 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using p1 = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using p2 = Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    /// <summary>
    /// Closure for InitColumnProps; the env passed to the constructor is the closure environment
    /// that apply later binds arguments into.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBCombo_InitColumnProps : p1.ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_InitColumnProps(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Binds args, then delegates all pattern selection to DispatchInitColumnProps.
        /// </summary>
        public override Flowable apply(p0.Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // mmpat binds args under Names.ArgsSymbol starting from the closure's own environment;
            // the result is cast to Environment for the dispatcher.
            env = ((Environment)(p2.MUtils.mmpat(Names.ArgsSymbol, args, this.env)));
                    return this.DispatchInitColumnProps(env, globals);

        }
        
        /// <summary>
        /// Tries MatchInitColumnPropsFirst before MatchInitColumnPropsSecond, so a term that fits
        /// both patterns takes the first branch.
        /// </summary>
        public Flowable DispatchInitColumnProps(Environment @__env, Globals globals)
        {
            // Only the head of the bound argument list is matched; any later elements are ignored
            // here.
            Sexp argsHead = @__env.lookupVariable(Names.ArgsSymbol).getHead();
            Flowable tmp = null;
            // Each matcher starts from the empty PairFrame.nil and returns it unchanged on
            // success, because neither pattern has variables to bind.
            Frame iframe = PairFrame.nil;
            // KStream.theEmptyStream is the no-match signal; any other result is treated as a
            // match.
            if ((tmp = (this.MatchInitColumnPropsFirst(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
            {
                // Adjoins the matched frame before the lookup below, so Names.ApplySymbol is
                // resolved in the extended environment.
                @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                // Builds a five-element list with crossCons, inner call first: Names.QuoteSymbol,
                // then the strings "InitColumnProps", "System.Windows.Forms.EventArgs" and
                // "System.Windows.Forms.EventHandler", then Names.HandlerSymbol, ending in
                // Compound.nil. Every element is wrapped in QuotedAtom.
                return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.QuoteSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("InitColumnProps")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Windows.Forms.EventArgs")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Windows.Forms.EventHandler")).crossCons(new p1.QuotedAtom(Names.HandlerSymbol).crossCons(((Flowable)(p0.Compound.nil))))))), null, globals);
            }
            else
            {
                // Reached only when the ValueChangedFunctorSymbol pattern failed.
                if ((tmp = (this.MatchInitColumnPropsSecond(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
                {
                    @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                    // A shorter three-element list: Names.RegisterSymbol, "InitColumnProps",
                    // Names.EventNameSymbol.
                    return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.RegisterSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("InitColumnProps")).crossCons(new p1.QuotedAtom(Names.EventNameSymbol).crossCons(((Flowable)(p0.Compound.nil))))), null, globals);
                }
                else
                {
                    // If neither pattern matches, the result is the empty compound, not
                    // theEmptyStream, so callers see nil rather than a failed match.
                    return p0.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Matches a term whose functor is Names.FunctorCheckSymbol.
        /// </summary>
        public Flowable MatchInitColumnPropsSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the functor does not match. The
            // reassigned exp is then cast to Compound, so a non-null result is relied on to be a
            // compound.
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.FunctorCheckSymbol)) != null)
            {
                // Hands only the argument tail (cdr) to the finishing step.
                return this.FinishInitColumnPropsSecond(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        
        /// <summary>
        /// Succeeds only on an empty argument tail. For example, a FunctorCheckSymbol term with one
        /// argument has a non-nil cdr and fails here.
        /// </summary>
        public Flowable FinishInitColumnPropsSecond(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Compared by reference against the Compound.nil singleton.
            if ((exp == p0.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Same shape as the second matcher, but keyed on Names.ValueChangedFunctorSymbol.
        /// </summary>
        public Flowable MatchInitColumnPropsFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.ValueChangedFunctorSymbol)) != null)
            {
                return this.FinishInitColumnPropsFirst(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        
        /// <summary>
        /// Accepts only a zero-argument ValueChangedFunctorSymbol term and passes cframe through
        /// unchanged.
        /// </summary>
        public Flowable FinishInitColumnPropsFirst(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == p0.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
    }


    /// <summary>
    /// KeyDown variant of the closure; only the event string and the quoted payload differ from
    /// InitColumnProps.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBCombo_KeyDown : p1.ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_KeyDown(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Same argument binding as InitColumnProps; dispatch goes to DispatchKeyDown.
        /// </summary>
        public override Flowable apply(p0.Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = ((Environment)(p2.MUtils.mmpat(Names.ArgsSymbol, args, this.env)));
                    return this.DispatchKeyDown(env, globals);

        }
        
        /// <summary>
        /// Tries the ValueChangedFunctorSymbol pattern first and the FunctorCheckSymbol pattern
        /// second.
        /// </summary>
        public Flowable DispatchKeyDown(Environment @__env, Globals globals)
        {
            Sexp argsHead = @__env.lookupVariable(Names.ArgsSymbol).getHead();
            Flowable tmp = null;
            Frame iframe = PairFrame.nil;
            if ((tmp = (this.MatchKeyDownFirst(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
            {
                @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                // The first-pattern list carries "KeyDown", "System.Object" and
                // "System.Windows.Forms.KeyEventArgs", and ends with Names.CancelHandlerSymbol
                // instead of Names.HandlerSymbol.
                return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.QuoteSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("KeyDown")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Object")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Windows.Forms.KeyEventArgs")).crossCons(new p1.QuotedAtom(Names.CancelHandlerSymbol).crossCons(((Flowable)(p0.Compound.nil))))))), null, globals);
            }
            else
            {
                if ((tmp = (this.MatchKeyDownSecond(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
                {
                    @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                    // The second-pattern list has the same three-element form as InitColumnProps,
                    // with the string "KeyDown".
                    return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.RegisterSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("KeyDown")).crossCons(new p1.QuotedAtom(Names.EventNameSymbol).crossCons(((Flowable)(p0.Compound.nil))))), null, globals);
                }
                else
                {
                    // No pattern matched, so the empty compound is returned.
                    return p0.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Fails with theEmptyStream unless the head's functor is FunctorCheckSymbol.
        /// </summary>
        public Flowable MatchKeyDownSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.FunctorCheckSymbol)) != null)
            {
                return this.FinishKeyDownSecond(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        
        public Flowable FinishKeyDownSecond(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == p0.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Fails with theEmptyStream unless the head's functor is ValueChangedFunctorSymbol.
        /// </summary>
        public Flowable MatchKeyDownFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.ValueChangedFunctorSymbol)) != null)
            {
                return this.FinishKeyDownFirst(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        
        /// <summary>
        /// Any argument after the functor makes the cdr non-nil and rejects the match.
        /// </summary>
        public Flowable FinishKeyDownFirst(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == p0.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
    }

    /// <summary>
    /// KeyPress variant of the closure, following the same two-pattern order.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBCombo_KeyPress : p1.ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_KeyPress(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Binds args under Names.ArgsSymbol, then calls DispatchKeyPress.
        /// </summary>
        public override Flowable apply(p0.Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = ((Environment)(p2.MUtils.mmpat(Names.ArgsSymbol, args, this.env)));
                    return this.DispatchKeyPress(env, globals);

        }
        
        /// <summary>
        /// As in the other classes, a successful matcher returns the unchanged empty frame, which
        /// is adjoined before the apply lookup.
        /// </summary>
        public Flowable DispatchKeyPress(Environment @__env, Globals globals)
        {
            Sexp argsHead = @__env.lookupVariable(Names.ArgsSymbol).getHead();
            Flowable tmp = null;
            Frame iframe = PairFrame.nil;
            if ((tmp = (this.MatchKeyPressFirst(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
            {
                @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                // The list uses "System.Windows.Forms.KeyPressEventArgs" and
                // "System.Windows.Forms.KeyPressEventHandler" and ends with
                // Names.KeyPressHandlerSymbol.
                return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.QuoteSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("KeyPress")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Windows.Forms.KeyPressEventArgs")).crossCons(new p1.QuotedAtom(new p1.StringAtom("System.Windows.Forms.KeyPressEventHandler")).crossCons(new p1.QuotedAtom(Names.KeyPressHandlerSymbol).crossCons(((Flowable)(p0.Compound.nil))))))), null, globals);
            }
            else
            {
                if ((tmp = (this.MatchKeyPressSecond(argsHead, iframe, @__env, globals))) != KStream.theEmptyStream)
                {
                    @__env = @__env.adjoin(((Frame)(tmp.getHead())));
                    // The second pattern builds the register list with "KeyPress" and
                    // Names.EventNameSymbol.
                    return @__env.lookupVariable(Names.ApplySymbol).apply(new p1.QuotedAtom(Names.RegisterSymbol).crossCons(new p1.QuotedAtom(new p1.StringAtom("KeyPress")).crossCons(new p1.QuotedAtom(Names.EventNameSymbol).crossCons(((Flowable)(p0.Compound.nil))))), null, globals);
                }
                else
                {
                    // No match falls back to Compound.nil.
                    return p0.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// The FunctorCheckSymbol test; a match is handed to FinishKeyPressSecond for the
        /// empty-tail check.
        /// </summary>
        public Flowable MatchKeyPressSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.FunctorCheckSymbol)) != null)
            {
                return this.FinishKeyPressSecond(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        public Flowable FinishKeyPressSecond(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == p0.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The ValueChangedFunctorSymbol test, tried first by DispatchKeyPress.
        /// </summary>
        public Flowable MatchKeyPressFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = p2.WfeHelper.wfeFunctorCheckExpression(exp, Names.ValueChangedFunctorSymbol)) != null)
            {
                return this.FinishKeyPressFirst(((p0.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Returns cframe only for a nil tail, and theEmptyStream otherwise.
        /// </summary>
        public Flowable FinishKeyPressFirst(p0.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == p0.Compound.nil))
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

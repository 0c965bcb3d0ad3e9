/*
 * Rewrites one expression given to the closure by matching it against patterns and building a
 * replacement from functions looked up in the closure environment. closureid picks one of four
 * rule sets. Each rule set binds its single argument as Expression. Rule sets 3, 2 and 1 try a
 * two-operand dot form first, then an assignment whose target is such a dot form. Rule set 0
 * accepts only the assignment form and checks the target's type first. Match steps chain through
 * flatmap on streams, and GenericInternalFunction labels come back through call to the binding
 * steps.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Each instance pairs a rule-set number with the environment held by the ClosureAtom base.
    /// Every helper function name used in the results is found by lookup in that environment,
    /// extended by the frames the matchers build.
    /// </summary>
    [System.Serializable()]
    public class ValueSelector : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Chooses the rule set that apply runs: 3, 2, 1 or 0. getcopy passes it on to clones. Any
        /// other value matches no case in apply's switch.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only env reaches the base class, and cid becomes the
        /// rule-set number.
        /// </summary>
        public ValueSelector(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs when the closure is called. args is the argument list. exp is the original
        /// expression, used only when the argument count is rejected. Returns the rewritten
        /// expression, or Compound.nil when the argument was accepted but no pattern matched, or
        /// one of the fallback values after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps its default when closureid is outside 0 to 3, because then no case assigns
            // retVal or newEnvStream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Shared by every case and read again after the switch. It holds the empty stream only
            // when the chosen binder rejected the argument count.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnvStream = null;
            bool test91 = false;
            switch (this.closureid)
            {
                // Rule set 3: bind the single argument, then rewrite through EvaluateEntry and
                // EvaluateQuery.
                case (3):
                {
                    // BindSingleVariable returns theEmptyStream unless args has exactly one
                    // element. For example, (e) binds Expression to e, while () and (a b) are both
                    // rejected.
                    newEnvStream = this.BindSingleVariable(args, this.env, globals);
                    test91 = (newEnvStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    if (!(test91))
                    {
                        // getHead yields the one-binding frame. Adjoining it in front of this.env
                        // makes Expression resolve to the argument, while every helper function
                        // name still resolves through the closure environment.
                        retVal = this.EvaluateEntry(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead()), globals);
                    }
                    break;
                }
                
                // Rule set 2: same argument rule, rewritten by EvaluateAlternate.
                case (2):
                {
                    newEnvStream = this.BindSingleSymbol(args, this.env, globals);
                    test91 = (newEnvStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    if (!(test91))
                    {
                        // The frame from BindSingleSymbol is adjoined the same way as in rule set
                        // 3 before evaluation.
                        retVal = this.EvaluateAlternateEntry(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead()), globals);
                    }
                    break;
                }
                
                // Rule set 1: same argument rule, rewritten by EvaluateThird.
                case (1):
                {
                    newEnvStream = this.BindThirdSymbol(args, this.env, globals);
                    test91 = (newEnvStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    if (!(test91))
                    {
                        retVal = this.EvaluateThirdEntry(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead()), globals);
                    }
                    break;
                }
                
                // Rule set 0: same argument rule, rewritten by EvaluateFourth, which adds a type
                // check.
                case (0):
                {
                    newEnvStream = this.BindFourthSymbol(args, this.env, globals);
                    test91 = (newEnvStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    if (!(test91))
                    {
                        retVal = this.EvaluateFourthEntry(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead()), globals);
                    }
                    break;
                }
            }
            bool test96;
            // The fallback runs only when the binder rejected the argument count. When a rule was
            // tried and produced Compound.nil, newEnvStream holds a frame, so that nil is returned
            // unchanged.
            test96 = newEnvStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test96)
            {
                // The CallXOperator symbol itself yields the empty stream instead of being
                // returned as a value.
                test96 = exp == KnownSymbols.CallXOperator;
                if (test96)
                {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unchanged as the result.
                    test96 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (test96)
                    {
                        retVal = exp;
                    }
                    else
                    {
                        // Anything that is neither CallXOperator nor a symbol, such as a compound
                        // called with the wrong argument count, raises OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }
        
        
        /// <summary>
        /// Builds a one-binding frame for rule set 3. It starts from the empty PairFrame, so only
        /// Expression is bound. It has the same shape as BindSingleSymbol, BindThirdSymbol and
        /// BindFourthSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Exactly one argument: the list is not empty and its tail is empty.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // addBinding's result is kept in cframe, and that frame is what the caller
                // adjoins.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule set 3; env already has Expression bound by apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateQuery(env, globals);
        }
        
        /// <summary>
        /// Rule set 3. A dot form (DotMarker x y) is passed to CoordConv. An assignment
        /// (AssignMarker (DotMarker x y) z) with exactly those two operands is passed to
        /// ConvertBasicBoundPropertyToPixel. Anything else gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value bound to Expression is a stream; its head is the argument given to apply.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp Exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnvStream;
            // Every match starts from an empty frame. Its bindings are adjoined to env only after
            // a pattern succeeds, so a failed attempt leaves env untouched for the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            bool test92;
            // The head pattern is tried first. The tail pattern runs only when the head yields the
            // empty stream.
            test92 = (newEnvStream = this.MatchFunctorHead(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test92)
            {
                // Adjoining the match frame makes X and Y visible to the lookups below, in front
                // of the closure environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                // For Exp = (DotMarker a b), X = a and Y = b. CoordConv then receives, in order:
                // DotMarker applied to (a b); DotKeyword applied to ArrowRes of (a) and IdKeyword
                // of VisibleCompound; the CoordPixel value; GetScaleMode applied to DotMarker of
                // (a b); Compound.nil; and the AxisY value. CoordPixel and AxisY are not bound by
                // the match, so they come from the closure environment. VisibleCompound, a
                // one-element compound holding TopMember, is built on first use and then reused.
                return env.lookupVariable(KnownSymbols.CoordConv).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.VisibleCompound ?? (ControlExtenderSymbols.VisibleCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.TopMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            }
            else
            {
                // Tail pattern: MatchFunctorTail binds X and Y from the target dot form, Expr to
                // that whole dot form, and Z to the single remaining operand.
                test92 = (newEnvStream = this.MatchFunctorTail(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
                if (test92)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                    // For (AssignMarker (DotMarker a b) v), ConvertBasicBoundPropertyToPixel
                    // receives (TopMember a (DotMarker a b) v AxisY). Expr supplies the dot form,
                    // and AxisY is found in the closure environment.
                    return env.lookupVariable(KnownSymbols.ConvertBasicBoundPropertyToPixel).apply(ControlExtenderSymbols.TopMember.crossCons(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons(env.lookupVariable(KnownSymbols.Z).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
                }
                else
                {
                    // Neither pattern matched. apply passes Compound.nil back, since its own frame
                    // was already accepted.
                    newEnvStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
            }
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression for AssignMarker rejects exp with the empty
        /// stream. Otherwise the operands of the returned compound, its cdr, go to
        /// MatchArgumentList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null)
            {
                return this.MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first operand as a dot form through MatchExpression. Each frame in the
        /// resulting stream then goes through label 6 into BindLastArgument, together with the
        /// remaining operands. An operator with no operands yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValues = this.MatchExpression(exp.car, cframe, env, globals);
                // The state array is laid out as remaining operands, env, globals. call casts
                // state[0], state[1] and state[2] in that order, so this layout and label 6 must
                // stay in step with call.
                return newValues.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                    exp.cdr,
                    env,
                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last step of the rule set 3 tail. It extends the frame that already holds X, Y and Expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one operand must remain after the target. For example, (v) binds Z = v,
            // while () or (v w) give the empty stream and so reject the whole assignment.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Z, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches exp as a two-operand dot form. Label 5 then passes each resulting frame to
        /// BindExpression with exp itself, so the final frame carries X, Y and Expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            match = this.MatchFunctorTerm(exp, cframe, env, globals);
            // exp in the state is the unconsumed dot form, not its operands, because
            // BindExpression binds the whole form.
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                exp,
                env,
                globals}));
        }
        
        /// <summary>
        /// Adds Expr, bound to the whole matched dot form, to the frame from MatchFunctorTerm.
        /// There is no check; the structure was already verified.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same DotMarker test as MatchFunctorHead, but used inside the tail pattern; its operands
        /// go to MatchTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exactly two operands. For (a b), X = a and Y = b; (a) or (a b c) give the
            // empty stream.
            if ((exp.Length() == 2))
            {
                // X is bound before exp advances to its cdr, so the next car read is the second
                // operand, which becomes Y.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head pattern of rule set 3. A DotMarker form whose operands go to BindTwoArguments;
        /// unlike the tail, no Expr binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule as MatchTwoArguments, starting from the empty frame
            // EvaluateQuery passes in.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for rule set 2, with the same exactly-one-argument rule as
        /// BindSingleVariable. The result is a frame binding Expression, or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule set 2; env already binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateAlternate(env, globals);
        }
        
        /// <summary>
        /// Rule set 2. A dot form becomes a member access built by DotKeyword. An assignment to
        /// such a dot form becomes AssignKeyword over that access and a ForceType-wrapped value.
        /// Anything else gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp Exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnvStream;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            bool test92;
            // Head first; the tail pattern is tried only if the head returns the empty stream.
            test92 = (newEnvStream = this.MatchAlternateHead(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test92)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                // For (DotMarker a b), the result is DotKeyword applied to (ArrowRes applied to
                // (a), IdKeyword applied to TagCompound). TagCompound, a one-element compound
                // holding TabStopMember, is built on first use, then reused by both branches and
                // later calls.
                return env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.TagCompound ?? (ControlExtenderSymbols.TagCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.TabStopMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Tail pattern: X and Y come from the target dot form and Value from the one
                // remaining operand. This chain binds no Expr.
                test92 = (newEnvStream = this.MatchAlternateTail(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
                if (test92)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                    // For (AssignMarker (DotMarker a b) v), AssignKeyword receives the same
                    // DotKeyword access as the head branch, followed by ForceType applied to
                    // (BooleanMarker applied to the empty list, v).
                    return env.lookupVariable(KnownSymbols.AssignKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.TagCompound ?? (ControlExtenderSymbols.TagCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.TabStopMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.BooleanMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // No pattern matched; Compound.nil means no rewrite.
                    newEnvStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
            }
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression for AssignMarker rejects exp. Otherwise its
        /// operands go to MatchAlternateArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null)
            {
                return this.MatchAlternateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be a dot form, matched by MatchAlternateTerm. Each resulting
        /// frame then goes through label 4 so that BindAlternateArgument binds what follows. No
        /// operands yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValues = this.MatchAlternateTerm(exp.car, cframe, env, globals);
                // State is laid out as remaining operands, env, globals, matching the casts in
                // call's label 4 case.
                return newValues.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                    exp.cdr,
                    env,
                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one operand must follow the target. It becomes Value; any other count
            // empties the stream and rejects the assignment.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // DotMarker test for the assignment target; its operands go to
            // MatchAlternateTwoArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.MatchAlternateTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Two operands exactly: X is the first and Y the second. Any other length yields the
            // empty stream.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Head pattern of rule set 2: a DotMarker form whose two operands become X and Y.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.BindAlternateTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule as the other binders, for the rule set 2 head.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for rule set 1; it binds Expression only when args has exactly one
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule set 1; env already binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateThird(env, globals);
        }
        
        /// <summary>
        /// Rule set 1. It has the same two patterns as rule set 2, but the member compound is
        /// TopCompound, holding TabIndexMember. In the assignment form the value is wrapped in
        /// ArrowRes instead of ForceType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp Exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnvStream;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            bool test92;
            // Head first; the tail runs only when the head yields the empty stream.
            test92 = (newEnvStream = this.MatchThirdHead(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test92)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                // For (DotMarker a b), the result is DotKeyword applied to (ArrowRes applied to
                // (a), IdKeyword applied to TopCompound). TopCompound is built once, on first use,
                // and shared by both branches.
                return env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.TopCompound ?? (ControlExtenderSymbols.TopCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.TabIndexMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Tail pattern: X and Y from the target dot form, Value from the single trailing
                // operand.
                test92 = (newEnvStream = this.MatchThirdTail(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
                if (test92)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                    // For (AssignMarker (DotMarker a b) v), the result is AssignKeyword applied to
                    // (the DotKeyword access above, ArrowRes applied to (v)).
                    return env.lookupVariable(KnownSymbols.AssignKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.TopCompound ?? (ControlExtenderSymbols.TopCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.TabIndexMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // No pattern matched; Compound.nil is returned as the no-rewrite result.
                    newEnvStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the empty stream unless wfeFunctorCheckExpression accepts exp as an
            // AssignMarker form.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null)
            {
                return this.MatchThirdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First operand through MatchThirdTerm. Each resulting frame then goes through label 3 to
        /// BindThirdArgument with the operands left. No operands yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValues = this.MatchThirdTerm(exp.car, cframe, env, globals);
                // The state array order is operands left, env, globals, as call's label 3 case
                // expects.
                return newValues.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                    exp.cdr,
                    env,
                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one trailing operand is bound to Value; zero or several reject the
            // assignment with the empty stream.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // DotMarker test for the assignment target; its operands go to MatchThirdTwoArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.MatchThirdTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Two operands exactly, X then Y; other lengths give the empty stream.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Head pattern of rule set 1: a DotMarker form whose operands go to
            // BindThirdTwoArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.BindThirdTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // X is bound from the first operand and Y from the second, only when there are exactly
            // two.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for rule set 0. It binds Expression to the only element of args, or
        /// returns the empty stream for any other count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for rule set 0; env already binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFourth(env, globals);
        }
        
        /// <summary>
        /// Rule set 0. Only an assignment (AssignMarker (DotMarker x y) v) matches. It is rewritten
        /// only when IsTypeCompleteNameToActivex accepts the complete type name derived from x. A
        /// rejected type or a failed match gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp Exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnvStream;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            bool test92;
            // MatchFourthHead binds X and Y (the target operands), TheDot (the target dot form),
            // Value (the assigned operand) and Expr (the whole assignment).
            test92 = (newEnvStream = this.MatchFourthHead(Exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test92)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnvStream.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                // Evaluated inside out. ReadType, run through MUtils.the_sexecuting against the
                // value of SymbolTableName, gives x's type. GetCompleteName, run the same way,
                // turns that type into a complete name. IsTypeCompleteNameToActivex then decides;
                // only a head equal to Globals.FALSE counts as false.
                if ((env.lookupVariable(KnownSymbols.IsTypeCompleteNameToActivex).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GetCompleteName, env.lookupVariable(KnownSymbols.SymbolTableName)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.ReadType, env.lookupVariable(KnownSymbols.SymbolTableName)).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    // IsDesignMode comes from the closure environment. Its head is compared with
                    // Globals.FALSE, so any other value selects the logging branch.
                    if ((env.lookupVariable(KnownSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        // In design mode the assignment is left as is. LogWasNotUpgraded receives
                        // AlignmentMember and the whole assignment bound as Expr, and its result
                        // is returned.
                        retVal = env.lookupVariable(KnownSymbols.LogWasNotUpgraded).apply(ControlExtenderSymbols.AlignmentMember.crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else
                    {
                        // AssignKeyword receives DotKeyword applied to (ArrowRes of x, IdKeyword
                        // of ShowWhatsThisCompound), then ForceType applied to (the type ReadType
                        // gives for the whole target dot form TheDot, the assigned Value).
                        // ShowWhatsThisCompound is a one-element compound holding AlignmentMember,
                        // cached after first use.
                        retVal = env.lookupVariable(KnownSymbols.AssignKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.ShowWhatsThisCompound ?? (ControlExtenderSymbols.ShowWhatsThisCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.AlignmentMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.ReadType, env.lookupVariable(KnownSymbols.SymbolTableName)).apply(env.lookupVariable(KnownSymbols.TheDot).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                }
                else
                {
                    // The type check returned false, so there is no rewrite; this is the same
                    // result as a failed match.
                    retVal = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                return retVal;
            }
            else
            {
                // The assignment pattern did not match; Compound.nil is returned.
                newEnvStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
        }
        
        /// <summary>
        /// Outer step of the rule set 0 chain. MatchFourthTerm matches the assignment and yields
        /// frames with X, Y, TheDot and Value. Label 2 then adds Expr bound to the whole
        /// assignment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            match = this.MatchFourthTerm(exp, cframe, env, globals);
            // exp here is the whole assignment, so BindFourthExpression binds Expr to it rather
            // than to its operands.
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                exp,
                env,
                globals}));
        }
        
        /// <summary>
        /// Adds Expr, bound to the whole assignment, to a frame that already carries the target and
        /// value bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result for AssignMarker rejects exp. Otherwise its operands go to
            // MatchFourthArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null)
            {
                return this.MatchFourthArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must match as a dot form through MatchFourthHeadList. Each resulting
        /// frame then goes through label 1 so that MatchFourthTail binds the rest. An empty operand
        /// list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValues = this.MatchFourthHeadList(exp.car, cframe, env, globals);
                // State order is operands left, env, globals, as call's label 1 case casts them.
                return newValues.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                    exp.cdr,
                    env,
                    globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one trailing operand becomes Value. For (v) this succeeds, while () or (v w)
            // empty the stream and reject the rule.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the assignment target as a dot form with MatchFifthHead. Label 0 then binds
        /// TheDot to that dot form, which EvaluateFourth later passes to ReadType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHeadList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            match = this.MatchFifthHead(exp, cframe, env, globals);
            // exp in the state is the dot form itself, so TheDot gets the whole target and not
            // just its operands.
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                exp,
                env,
                globals}));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adds TheDot to the frame that already has X and Y; the structure was checked by
            // MatchFifthHead.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TheDot, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the empty stream unless wfeFunctorCheckExpression accepts exp as a DotMarker
            // form; its operands go to BindFifthTwoArguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null)
            {
                return this.BindFifthTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two operands: the first becomes X, the second Y. Any other count empties the
            // stream and rejects the assignment.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built in this class.
        /// label picks the step. state carries the three values stored at the flatmap site:
        /// remaining operands or the matched expression, then env, then globals. arg is one frame
        /// from the previous step, cast to Frame. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            switch (label)
            {
                // Label 6, from MatchArgumentList: binds Z from the operands left after the
                // target.
                case (6):
                {
                    retVal = this.BindLastArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 5, from MatchExpression: binds Expr to the matched dot form.
                case (5):
                {
                    retVal = this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 4, from MatchAlternateArguments: binds Value for rule set 2.
                case (4):
                {
                    retVal = this.BindAlternateArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 3, from MatchThirdArguments: binds Value for rule set 1.
                case (3):
                {
                    retVal = this.BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 2, from MatchFourthHead: binds Expr to the whole assignment of rule set 0.
                case (2):
                {
                    retVal = this.BindFourthExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 1, from MatchFourthArguments: MatchFourthTail binds Value for rule set 0.
                case (1):
                {
                    retVal = this.MatchFourthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
                
                // Label 0, from MatchFourthHeadList: binds TheDot to the target dot form.
                case (0):
                {
                    retVal = this.BindFifthExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Clones this closure onto another environment. closureid is kept so the clone runs the
        /// same rule set; globals is passed as null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ValueSelector(this.closureid, env, null);
        }
    }
}

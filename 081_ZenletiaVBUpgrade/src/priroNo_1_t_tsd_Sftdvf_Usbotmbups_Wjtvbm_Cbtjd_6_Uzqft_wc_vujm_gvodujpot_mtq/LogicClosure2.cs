/*
 * Implements four closure bodies, selected by closureid, that answer yes/no questions about a
 * parsed reference: whether a referenced user type is visible from its module, whether a dotted
 * reference names a default instance, whether a reference is a form's default instance, and a
 * constant false. apply first runs a hand-written pattern matcher over the argument list, building
 * a Frame of bindings, then evaluates the body in the closure's environment extended by that
 * frame. Matchers signal failure by returning KStream.theEmptyStream and success by returning the
 * frame. Multi-step matches are chained through flatmap or interleave callbacks that come back
 * into call with a numeric label and a state array.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Each matcher takes the frame built so far and either returns an extended frame or the shared
    /// empty stream; the empty stream is compared by reference, so matchers must return that exact
    /// instance to signal no match. The label numbers used in flatmap and interleave callbacks must
    /// agree with the cases in call, and each state array's slot order must match the casts done
    /// there.
    /// </summary>
    [Serializable]
    public class LogicClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument matcher for the EvalIsUserTypeInModule body. It accepts exactly one argument
        /// and matches it as a reference of the form (IdSymbol n) or (TypeSymbol n), starting from
        /// an empty frame. Zero or two or more arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every top-level match starts from PairFrame.nil, so the resulting frame holds only
            // bindings made by this match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a one-element list: non-nil with a nil tail. For args ((IdSymbol Foo))
            // this passes and exp.car is (IdSymbol Foo).
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchUserTypeRef (exp.car, pframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the reference's structure via MatchSymbolExpression, then for each successful
        /// frame binds Ref to the whole reference expression. For (IdSymbol Foo) the final frame
        /// has Name = Foo and Ref = (IdSymbol Foo).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeRef (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
            pstream = MatchSymbolExpression (exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = pstream;
            // Label 11 routes each matched frame into BindRef in call; state slots are expression,
            // environment, globals in that order, matching the casts there.
            const int label = 11;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return iflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
        }
        /// <summary>
        /// Adds a Ref binding for the full expression to the given frame and returns the new frame
        /// as a one-result success. It never fails, so the flatmap in MatchUserTypeRef yields one
        /// frame per structural match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRef (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp));
            return cframe;
        }
        /// <summary>
        /// Requires wfeCheckExpression to accept the expression; its non-null result replaces exp
        /// and is treated as a Compound from then on. A null result means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment inside the condition reuses exp for the checked value, so the cast on
            // the next line applies to the helper's result rather than to the original argument.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null))
                return MatchSymbolCompound ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits a compound into functor and operands. The functor must match IdSymbol or
        /// TypeSymbol via MatchSymbolFunctor, and for each frame that produces, BindName checks the
        /// operands. A nil compound fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
                pstream = MatchSymbolFunctor (exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = pstream;
                // Label 10 sends the operand list exp.cdr, not the whole compound, to BindName, so
                // BindName sees (Foo) for (IdSymbol Foo).
                const int label = 10;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return iflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand and binds Name to it; (Foo) binds Name = Foo, while () or
        /// (Foo Bar) fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Offers two alternatives for the functor: first MatchIdSymbol, then, through a promise
        /// with label 9, MatchTypeSymbol on the same expression and the same starting frame.
        /// interleave combines both, so a functor that satisfies either test yields a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is stored in state so the deferred TypeSymbol alternative starts
            // from the same bindings as the IdSymbol alternative rather than from any frame
            // produced by it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame copyargline = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
            interstream = MatchIdSymbol (exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = interstream;
            const int label = 9;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = copyargline;
            state[2] = env;
            state[3] = globals;
            return iflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, label, state));
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, when the functor equals TypeSymbol, or when it
        /// is a typed expression whose inner expression equals TypeSymbol. The &amp;&amp; binds
        /// tighter than ||, so getExpression is only called after typedExpressionp holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.equalp(Symbols.TypeSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeSymbol)))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same test as MatchTypeSymbol but against IdSymbol; it binds nothing and returns the
        /// frame unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.equalp(Symbols.IdSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol)))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 3; expects Ref and Name bound by MatchUserTypeArgs. It first defines
        /// RefModule as the symbol table's GetModule result for Ref and forces all of its
        /// solutions. It then computes RefModule equals ShiftModule(), or failing that RefModule
        /// equals Name. When that holds, the result is TRUE if GetHash of Name in UserTypes is not
        /// null and FALSE if IsNull reports it null. When neither equality holds, the result is
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIsUserTypeInModule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RefModule, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // First half of the condition: compares RefModule with the value of calling
            // ShiftModule with no arguments. Both the Equal and ShiftModule calls pass null as
            // their expression argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.RefModule).crossCons(env.lookupVariable(Symbols.ShiftModule).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            const int label = 8;
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            // Label 8 feeds each result of the first comparison into OrRefModuleEqualsName, which
            // supplies the second comparison only when the first gave FALSE.
            pstream = pstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
            // Only the head of the combined condition stream is inspected; any value other than
            // Globals.FALSE counts as true.
            if ((pstream.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                if ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.UserTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                else
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Second step of the or-condition. A symbolic value cannot be decided and raises
        /// UnknownErrorException. FALSE triggers the comparison of RefModule with Name, whose
        /// results pass through CheckConditionValue. Any other value is returned as is, so the
        /// second comparison is skipped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrRefModuleEqualsName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Symbolic results would leave the condition undecided, so matching stops here with an
            // exception instead of yielding a value.
            if ((arg.symbolicP()))
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            // Reference comparison against the Globals.FALSE instance; a different object
            // representing false would be treated as true.
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.RefModule).crossCons(env.lookupVariable(Symbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                const int label = 7;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return pstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
            }
            else
                return arg;
        }
        /// <summary>
        /// Final step of the or-condition: rejects symbolic values with UnknownErrorException,
        /// returns Globals.FALSE for FALSE and passes any other value through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((arg.symbolicP()))
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                return arg;
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Argument matcher for the EvalDotDefaultInstance body: exactly one argument, matched as a
        /// DotSymbol expression from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchDotExpression (exp.car, pframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the DotSymbol functor via wfeFunctorCheckExpression; on success the operand
        /// list (the cdr of the checked compound) goes to BindDotOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null))
                return BindDotOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two operands of a dot expression: Item to the left operand and Id to the right
        /// one. For operands (P X), where P passes the isType check, the frame gets Item = P and Id
        /// = X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two operands; (P) or (P X Y) fail with the empty stream before any binding
            // is made.
            if ((exp.Length() == 2))
            {
                // The left operand must be a Vb6RefToCurrentProject according to AMHelper.isType,
                // otherwise the whole match fails and no Item binding is kept.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.Vb6RefToCurrentProject, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item, exp.car));
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Advances to the second operand; the Length check above guarantees it exists.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 2; returns the stream from applying IsDefaultInstanceReference to
        /// the Id bound by MatchDotArgs, so the answer comes entirely from that function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDotDefaultInstance (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.IsDefaultInstanceReference).apply(env.lookupVariable(Symbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        /// <summary>
        /// Argument matcher for the EvalIsFormDefaultInstance body: exactly one argument, matched
        /// as an IdSymbol expression with one operand, from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchIdRef (exp.car, pframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the IdSymbol structure via MatchIdExpression, then for each successful frame
        /// binds Id to the whole expression, so (IdSymbol Foo) gives Id = (IdSymbol Foo), not Foo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdRef (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
            pstream = MatchIdExpression (exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = pstream;
            // Label 4 routes each matched frame to BindId; state holds the expression, environment
            // and globals in the order call expects.
            const int label = 4;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return iflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
        }
        /// <summary>
        /// Adds an Id binding for the given expression and returns the extended frame; it has no
        /// failure case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindId (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp));
            return cframe;
        }
        /// <summary>
        /// Requires the IdSymbol functor; the operands are only counted by MatchIdOperands, not
        /// bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null))
                return MatchIdOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the frame unchanged when there is exactly one operand; zero or several
        /// operands fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 1. When IsDesignMode's head is anything but FALSE the answer is
        /// FALSE; otherwise the answer comes from CheckSelfTypedInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIsFormDefaultInstance (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Negates IsDesignMode into a TRUE/FALSE value: a non-FALSE head becomes FALSE and
            // FALSE becomes TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDesignMode = ((env.lookupVariable(Symbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
            // The conditional operator means CheckSelfTypedInfo is only evaluated when not in
            // design mode.
            return (notDesignMode.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : CheckSelfTypedInfo (env, globals);
        }
        /// <summary>
        /// Builds the pair Epair(Id, GetInfo(Id)) from the symbol table and matches it against the
        /// expected shape (Epair (IdSymbol a) (Bag a (TypeSymbol a) TRUE)), binding AName and Type.
        /// On a match, the first resulting frame is adjoined to the environment and CheckAncestors
        /// decides the answer; otherwise the answer is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSelfTypedInfo (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of Epair's result is matched; any further results are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp agterm = env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.Id).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetInfo, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
            // The pattern match starts from an empty frame so AName and Type come only from this
            // pair.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nextenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((interstream = MatchEpairExpression (agterm, nextenv, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first matching frame is used; its Type binding is what CheckAncestors
                // reads.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(interstream.getHead()));
                return CheckAncestors (env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Looks up all ancestor sources of the complete name of the bound Type. An empty ancestor
        /// list (Compound.nil) gives FALSE. Otherwise the list is bound as Parent and
        /// CheckParentIsForm decides the answer. If neither branch produces a frame,
        /// OutOfTheLanguageException is thrown with MatchCaseMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAncestors (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The Type value passed to GetCompleteName is the whole (TypeSymbol a) entry bound by
            // BindType, and only the head of GetAncestorAllSources' result is kept.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp agterm = env.lookupVariable(Symbols.GetAncestorAllSources).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nextenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first so that an empty ancestor list ends with FALSE before BindParent would
            // bind it.
            if ((interstream = MatchNoAncestors (agterm, nextenv, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // BindParent extends the frame with Parent and returns it, so any non-empty ancestor
            // list reaches this branch.
            if ((interstream = BindParent (agterm, nextenv, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(interstream.getHead()));
                return CheckParentIsForm (env, globals);
            }
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
        }
        /// <summary>
        /// Takes the complete name of the bound Parent and returns TRUE when it matches either the
        /// VB form name or the MDI form name, else FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckParentIsForm (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp agterm = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Parent).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nextenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any result from MatchFormName, from either alternative, counts as success.
            if ((interstream = MatchFormName (agterm, nextenv, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Offers two alternatives over the same expression and starting frame: MatchVbFormName
        /// directly and MatchMdiFormName through a promise with label 3, combined with interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is kept in state so the deferred MDI alternative starts from the
            // same bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame copyargline = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interstream = null;
            interstream = MatchVbFormName (exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = interstream;
            const int label = 3;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = copyargline;
            state[2] = env;
            state[3] = globals;
            return iflow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, label, state));
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when exp equals UpgradeSymbols.MdiFormControlName
        /// by equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMdiFormName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.MdiFormControlName)))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when exp equals UpgradeSymbols.VbFormName by
        /// equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbFormName (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.VbFormName)))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Binds Parent to the given expression, which in CheckAncestors is the whole ancestor
        /// result, and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParent (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Parent, expr));
            return cframe;
        }
        /// <summary>
        /// Succeeds only for the nil compound, compared by reference, meaning the ancestor list is
        /// empty; any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoAncestors (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Requires the Epair functor; its operand list goes to MatchEpairOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null))
                return MatchEpairOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first operand as (IdSymbol a), binding AName = a, then for each resulting
        /// frame matches the rest of the operands as the info list via label 2. A nil operand list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
                pstream = MatchIdSymbolExpression (exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = pstream;
                // Label 2 passes the remaining operands exp.cdr to MatchInfoList together with the
                // frame that now holds AName.
                const int label = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return iflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The info part must be exactly one element, matched as a Bag expression; extra trailing
        /// operands after the bag fail the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInfoList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchBagExpression (exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the Bag functor and hands its operand list to MatchBagOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Bag)) != null))
                return MatchBagOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the bag's operands in order: the first must equal the AName already bound, the
        /// second is matched as a type entry that binds Type, and what remains must be exactly
        /// TRUE. For AName = a, the operands (a (TypeSymbol a) TRUE) match, while (b ...) or (a)
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads AName from the frame, so this matcher depends on MatchIdSymbolExpression
            // having run first in the same chain.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Symbols.AName).firstValue().equalp(exp.car)))
            {
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After dropping the name, a bag with no type entry fails.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = MatchTypeEntry (exp.car, cframe, env, globals);
                // Label 1 sends whatever follows the type entry to MatchTrueFlag with the frame
                // that now holds Type.
                const int label = 1;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return pstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the list is exactly one element equal to Globals.TRUE by equalp; an
        /// empty list, FALSE or extra elements fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueFlag (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches exp as (TypeSymbol a) and, for each successful frame, binds Type to the whole
        /// entry through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeEntry (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
            pstream = MatchTypeSymbolExpression (exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iflow = pstream;
            // Label 0 routes each frame to BindType; state holds the entry, environment and
            // globals in that order.
            const int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return iflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
        }
        /// <summary>
        /// Adds a Type binding for the given expression and returns the extended frame; it cannot
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// Requires the TypeSymbol functor; its operand list goes to MatchTypeSymbolOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeSymbolExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null))
                return MatchTypeSymbolOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand that equals the bound AName by equalp; the frame is
        /// returned unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeSymbolOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Symbols.AName).firstValue().equalp(exp.car)))
                return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the IdSymbol functor and passes its operand list to BindAName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdSymbolExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null))
                return BindAName (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds AName to the single operand; zero or several operands fail, so (IdSymbol a) gives
        /// AName = a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AName, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Argument matcher for the EvalFalse body: exactly one argument of any shape, returning an
        /// empty frame without binding it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return pframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for closure id 0: returns Globals.FALSE regardless of the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFalse (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Callback entry point used by flatmap and interleave. The label selects the continuation,
        /// state carries the values captured when the callback was built, and arg is the current
        /// result, usually a frame. Labels 12, 6 and 5 resume an evaluator body; the others
        /// continue a pattern match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
            // A label outside 0 to 12 matches no case, leaving pstream null as the returned value.
            switch (label)
            {
                case 12: /* EvalIsUserTypeInModule */
                    // The frame from arg is adjoined to the closure's own env, not to an
                    // environment from state, and the result goes through the static
                    // InternalFunction.addjoinresult before the body runs.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    pstream = EvalIsUserTypeInModule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 11: /* BindRef */
                    // arg is the frame produced by MatchSymbolExpression; the expression bound as
                    // Ref comes from state, not from arg.
                    pstream = BindRef((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                case 10: /* BindName */
                    pstream = BindName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                case 9: /* MatchTypeSymbol */
                    // For the interleave promise, state[1] holds the original frame, so the
                    // TypeSymbol alternative ignores arg.
                    pstream = MatchTypeSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    break;
                case 8: /* OrRefModuleEqualsName */
                    // Here arg is a condition value rather than a frame, so it goes straight to
                    // OrRefModuleEqualsName.
                    pstream = OrRefModuleEqualsName((arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                    break;
                case 7: /* CheckConditionValue */
                    pstream = CheckConditionValue((arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                    break;
                case 6: /* EvalDotDefaultInstance */
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    pstream = EvalDotDefaultInstance(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 5: /* EvalIsFormDefaultInstance */
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    pstream = EvalIsFormDefaultInstance(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4: /* BindId */
                    pstream = BindId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                case 3: /* MatchMdiFormName */
                    // Like label 9, the MDI alternative runs on the saved frame in state[1], not
                    // on arg.
                    pstream = MatchMdiFormName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    break;
                case 2: /* MatchInfoList */
                    // state[0] is the Epair operand list after the IdSymbol part; arg is the frame
                    // that holds AName.
                    pstream = MatchInfoList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                case 1: /* MatchTrueFlag */
                    pstream = MatchTrueFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
                case 0: /* BindType */
                    pstream = BindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;
            }
            return pstream;
        }
        /// <summary>
        /// Selects the body apply runs: 0 EvalFalse, 1 EvalIsFormDefaultInstance, 2
        /// EvalDotDefaultInstance, 3 EvalIsUserTypeInModule.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to ClosureAtom; the globals argument is not stored, and getcopy
        /// passes null for it.
        /// </summary>
        public LogicClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body chosen by closureid on args. A successful match is evaluated in env
        /// adjoined with a matched frame. When exp is Symbols.CallXOperator every matching frame is
        /// evaluated lazily through flatmap; otherwise only the first frame is used and the body
        /// runs at once. When no pattern matches, CallXOperator gives the empty stream, a
        /// SymbolAtom exp is returned unchanged, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstream = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable przargs = null;
            object[] state;
            // A closureid outside 0 to 3 leaves przargs null, which skips the no-match branch
            // below and returns null.
            switch (closureid)
            {
                case 3 : /* EvalIsUserTypeInModule */
                    przargs = MatchUserTypeArgs(args, env, globals);
                    if ((przargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Reference comparison: only the CallXOperator instance selects the
                        // all-solutions path.
                        if ((exp != Symbols.CallXOperator))
                            pstream = EvalIsUserTypeInModule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(przargs.getHead())), globals);
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            // globals is the sole state entry, matching the state[0] cast in call
                            // for label 12.
                            pstream = przargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12/* EvalIsUserTypeInModule */, state));
                        }
                    }

                break;
                case 2 : /* EvalDotDefaultInstance */
                    przargs = MatchDotArgs(args, env, globals);
                    if ((przargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.CallXOperator))
                            pstream = EvalDotDefaultInstance(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(przargs.getHead())), globals);
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            pstream = przargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6/* EvalDotDefaultInstance */, state));
                        }
                    }

                break;
                case 1 : /* EvalIsFormDefaultInstance */
                    przargs = MatchIdArgs(args, env, globals);
                    if ((przargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.CallXOperator))
                            pstream = EvalIsFormDefaultInstance(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(przargs.getHead())), globals);
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            pstream = przargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5/* EvalIsFormDefaultInstance */, state));
                        }
                    }

                break;
                case 0 : /* EvalFalse */
                    // EvalFalse has no CallXOperator branch, so even under that operator only the
                    // first frame is used.
                    przargs = MatchSingleArg(args, env, globals);
                    if ((przargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        pstream = EvalFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(przargs.getHead())), globals);
                    }

                break;
            }
            // Reached only when the chosen matcher returned the empty stream; in that case pstream
            // is still null here.
            if ((przargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == Symbols.CallXOperator))
                    pstream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    pstream = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return pstream;
        }
        /// <summary>
        /// Copies the closure for another environment, keeping closureid so the copy runs the same
        /// body.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure2 (closureid, env, null);
        }
    }
}

/*
 * Implements four rewriting rules as one closure, where closureid picks the rule that apply runs.
 * Each rule first matches its argument list into a Frame of symbol bindings and, on success,
 * evaluates a template in the closure's environment extended with that frame. Rules 0 and 1 take
 * exactly three arguments and hand the third to the nested EllipsisMatcher or SequenceMatcher. In
 * those matchers, chains of small methods each check one functor or one list position and pass a
 * growing Frame forward through flatmap and interleave, resuming at the labels of each class's
 * call method. Rule 2 checks an Id form and then a two-element tail whose second element must
 * satisfy ClauseMatcher, and rule 3 only needs five arguments. Failure at every step is the shared
 * KStream.theEmptyStream compared by reference, and templates read the bound names back with
 * lookupVariable and rebuild expressions through procedures bound to RuleSymbols names.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed entirely by closureid. The environment given to the
    /// constructor is kept by the base class, and every rule adjoins its matched frame to that env
    /// before expanding. The nested matcher classes each override match, which only forwards to the
    /// first checking method of their pattern, and call, which resumes their own chain at a
    /// numbered step.
    /// </summary>
    [Serializable()]
    public class SyntaxRuleClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches rule 3 purely by count. Exactly five elements bind, in order, RsRefSymbol,
        /// ReadVarSymbol, ConnectionSymbol, CommandSymbol and MethodSymbol into a fresh frame, and
        /// any other length, including an empty list, gives the empty stream, so apply falls
        /// through to its failure handling. The frame is returned as the Flowable result, and apply
        /// takes getHead() of it to get the Frame back. Example: (r v c k m) binds r, v, c, k and m
        /// to the five names respectively.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindFiveSubforms(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Each call starts from PairFrame.nil, so no binding carries over from an earlier
            // application of the rule.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() counts the whole list; the elements themselves are neither inspected nor
            // evaluated, only cast to Flowable for the bindings.
            if (exp.Length() == 5)
            {
                // Every bind takes car and then advances with cdr, so the order of these five
                // pairs alone decides which element each name receives.
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConnectionSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CommandSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // Returning the shared empty stream rather than null lets apply detect the
                // mismatch with its reference comparison.
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 3, run in the closure environment adjoined with the five-binding
        /// frame. It marks DataReadersPatternResultSymbol with PatternAppliedValue, defines
        /// ResultSymbol as the outcome of the procedure bound to
        /// DataReadersRecursiveTransformationPrepareSymbol applied to (RsRef ReadVar Method), and
        /// then picks one of two procedures by testing the marker. The marker is read only after
        /// the prepare call, so anything that writes it during that call decides the branch;
        /// ContinueWithSubstitution is one method here that writes it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandFiveFormBody(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The stream returned by setVariable is forced before the next statement, so the
            // marker is written before the prepare call that follows runs. The following statement
            // stores the prepare result under ResultSymbol with defineVariable and forces it the
            // same way, so ResultSymbol is bound when the branch below reads it.
            env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, MigrationConstants.PatternAppliedValue).forceAllSolutions();
            ((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.MethodSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The procedure bound to EqualSymbol is applied to (current marker,
            // PatternAppliedValue), and only the first solution is compared with Globals.FALSE.
            // FALSE leads to the procedure bound to DiscardDataReaderMappingBlockSymbol with
            // (RsRef Method); anything else leads to the one bound to
            // ApplyDataReadersPatternsSymbol with (RsRef ReadVar Result). Each argument list is
            // built right to left with crossCons ending on Compound.nil, and the null second
            // argument means none of these calls passes CallXOperatorSymbol.
            return (env.lookupVariable(RuleSymbols.EqualSymbol).apply(env.lookupVariable(RuleSymbols.DataReadersPatternResultSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.PatternAppliedValue).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.DiscardDataReaderMappingBlockSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.MethodSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(RuleSymbols.ApplyDataReadersPatternsSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.ResultSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }
        /// <summary>
        /// Performs rule 2's matching rather than an expansion. The first argument must pass
        /// MatchFormTail, which binds RsNameSymbol, and for each frame that step yields, label 2 of
        /// call hands the remaining arguments and that frame to BindTwoSubforms. An empty argument
        /// list fails at once. Example: an Id form holding n, followed by v and code, binds RsName
        /// to n and then ReadVar to v and Code to code, provided code satisfies ClauseMatcher.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceForm(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The empty starting frame given to MatchFormTail; every binding of rule 2 is layered
            // on top of it.
            Kablok.Runtime.evaluator.environments.Frame df = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // GenericInternalFunction stores exp.cdr, env and globals as state[0], state[1]
                // and state[2], which is exactly the order label 2 of call unpacks them in.
                return MatchFormTail(exp.car, df, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second half of rule 2's match, reached through label 2 with the frame from
        /// MatchFormTail. It requires exactly two remaining elements, binds ReadVarSymbol to the
        /// first and CodeSymbol to the second, then runs ClauseMatcher over the second element
        /// starting from the updated frame. That is how ClauseMatcher can read the RsNameSymbol
        /// value bound earlier. Only whether that match is empty matters: frames it produces are
        /// dropped, and the returned frame holds just the bindings made here and before.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindTwoSubforms(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe,Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The double negation reads as Length() == 2, so one element or three elements both
            // fail before any binding is made.
            if (!(exp.Length()!=2))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // MatchSchArgs applies a ClauseMatcher to the code element, and the result is
                // flatmapped through a SchMatcherInternalFunction built with SchSymbol and a
                // second ClauseMatcher. The whole expression is then compared by reference with
                // the empty stream to decide failure.
                if ((new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new ClauseMatcher(env),
                                    null), 
                            exp.car, 
                            cframe,
                            env,
                            globals).flatmap(
                            new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                            RuleSymbols.SchSymbol,
                                            new Kablok.Runtime.matcher.SchMatcherFuncList(new ClauseMatcher(env), null),
                                            exp.car,
                                            env)
                                            ) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                                            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
                // Success returns the frame itself, which apply and call treat as a stream whose
                // head is that frame.
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses WfeHelper.wfeFunctorCheckExpression to require a form headed by IdSymbol; that
        /// helper returns null on a mismatch. A non-null result is cast to Compound, and its cdr,
        /// the argument list, goes to BindSingleSubform. A null result gives the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFormTail(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            
            // exp is reassigned inside the condition, so the cast below works on the value the
            // check returned rather than on the original argument.
            if (!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
            {
                return BindSingleSubform(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); 
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to RsNameSymbol. The condition parses as exp
        /// == nil || ((exp.cdr == nil) == false) because == is left-associative, so it rejects both
        /// an empty list and a list with a second element. Example: (n) binds RsName to n, while ()
        /// and (n m) give the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSingleSubform(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                        (exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)))
            {
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsNameSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 2. It records PatternNotAppliedValue in
        /// DataReadersPatternResultSymbol and returns the form bound under CodeSymbol unchanged, so
        /// the result is the matched expression's last argument. This is the same variable that
        /// ExpandFiveFormBody sets to PatternAppliedValue before its prepare call and compares
        /// afterwards.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ContinueWithSubstitution(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The write is forced before the lookup, so the marker is already updated when the
            // caller receives the code form.
            env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, MigrationConstants.PatternNotAppliedValue).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.CodeSymbol);
        }
        /// <summary>
        /// Matching for rule 1, requiring exactly three arguments. The first is bound to
        /// RsRefSymbol and the second to ReadVarSymbol, and the third, which must be last, is
        /// handed with that frame to MatchSchArgs using a SequenceMatcher. The resulting stream of
        /// frames is returned as is, so apply sees every frame the SequenceMatcher produces.
        /// Example: (r v body) binds r and v and matches body; (r v) fails at the third check, and
        /// (r v body x) fails because body has a tail.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each positional step returns the empty stream as soon as the list runs out, so a
            // short list never reaches the matcher.
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same one-remaining-element test as BindSingleSubform: it rejects an empty
            // remainder and any element after the third.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false))
            {
                // The SequenceMatcher starts from the two-binding frame. Its steps compare list
                // elements with the RsRefSymbol value through getBinding on this frame, so the
                // RsRef binding has to be made before this call.
                return new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new SequenceMatcher(env),
                                    null),
                                exp.car,
                                cframe,
                                env,
                                globals).flatmap(
                                new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                                RuleSymbols.SchSymbol,
                                                new Kablok.Runtime.matcher.SchMatcherFuncList(new SequenceMatcher(env), null),
                                                exp.car,
                                                env)
                                                );
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 1, run in the closure environment extended with a frame from the
        /// SequenceMatcher. It splices S1, DataReaderMap, S2 and S3 into one list in that order,
        /// with crossAppend splicing each segment's elements and crossCons adding the single
        /// DataReaderMap element, then applies the SeqSymbol procedure to it. That result and the
        /// SchSymbol value become the arguments of the PowerSymbol procedure, and the prepare
        /// procedure is finally called with (RsRef ReadVar that result). Example: S1 = (a),
        /// DataReaderMap = i, S2 = (b c), S3 = (d) gives (a i b c d).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandSimpleTemplate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The element that MatchSequenceTail accepted sits between S2 and S3 and is bound to
            // none of these names, so it is left out of the rebuilt list.
            return env.lookupVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.PowerSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.DataReaderMapSymbol).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend(env.lookupVariable(RuleSymbols.S3Symbol).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matching for rule 0, the same as MatchSequenceHead in every step except that the third
        /// argument is handed to an EllipsisMatcher. Exactly three arguments are needed, with RsRef
        /// and ReadVar bound from the first two.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchLoopHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // If the first argument is missing, the match fails before any matcher is built.
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The second argument goes to ReadVarSymbol; a one-element list stops here with the
            // empty stream.
            if ((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Only a third argument with nothing after it reaches the EllipsisMatcher.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false))
            {
                // The frame passed here already holds RsRefSymbol, which the EllipsisMatcher
                // compares against in several places and also passes to the predicate in
                // ResolveEllipsisResult.
                return new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new EllipsisMatcher(env),
                                            null),
                                    exp.car,
                                    cframe,
                            env,
                            globals).flatmap(
                            new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                            RuleSymbols.SchSymbol,
                                            new Kablok.Runtime.matcher.SchMatcherFuncList(new EllipsisMatcher(env), null),
                                            exp.car,
                                            env)
                                            );
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 0. It rebuilds the list as S1, DataReaderMap, S2, a new IfSymbol
        /// form, then S3, and passes it through the SeqSymbol, PowerSymbol and prepare procedures
        /// in the same way as ExpandSimpleTemplate. The new If form is built from ConditionSymbol,
        /// a SeqSymbol form of If1 followed by If2, and the RestIf segment. The inner element
        /// matched by MatchEllipsisTailRest, which sits between If1 and If2, is therefore dropped.
        /// Example: If1 = (p q), that element t and If2 = (u) give the inner sequence (p q u).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandLoopTemplate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.DataReadersRecursiveTransformationPrepareSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.PowerSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.DataReaderMapSymbol).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend(env.lookupVariable(RuleSymbols.IfSymbol).apply(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.If1Symbol).crossAppend(env.lookupVariable(RuleSymbols.If2Symbol).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.RestIfSymbol).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.S3Symbol).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects built in apply and
        /// ExpandSequenceForm. The label picks the step, and state holds the values captured when
        /// the function was built. Labels 0, 1 and 3 receive one element of a frame stream, adjoin
        /// its head to the closure's env and run the matching rule's expansion with state[0] as
        /// globals. Label 2 continues rule 2's match, and any other label returns null.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 3:
                    // addjoinresult is a static field of InternalFunction, shared by every caller.
                    // It is written and then read in the next statement, so its value only needs
                    // to last that long.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ContinueWithSubstitution(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
                case  2:
                    // For label 2, arg is the frame MatchFormTail produced, and state holds the
                    // remaining arguments, env and globals in the order ExpandSequenceForm stored
                    // them.
                    return BindTwoSubforms((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
                case 1:
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ExpandSimpleTemplate(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
                case 0:
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ExpandLoopTemplate(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Chooses the rule apply runs, 0 to 3 as handled by its switch. Only the constructor sets
        /// it, and getcopy carries it to the copy.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The environment goes to the ClosureAtom base and becomes the env every rule adjoins its
        /// frame to. The globals argument is not stored; apply and call take globals from their own
        /// arguments.
        /// </summary>
        public SyntaxRuleClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid=cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid against args. exp acts only as a flag and a fallback.
        /// When it is the same object as RuleSymbols.CallXOperatorSymbol, every matched frame is
        /// expanded through call and an unmatched rule returns the empty stream. Otherwise only the
        /// first frame is expanded, and an unmatched rule returns exp itself if it is a SymbolAtom
        /// or throws OutOfTheLanguageException. Rule 3 has no CallX branch and always expands only
        /// the first frame.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            // For a closureid outside 0 to 3 no case runs, so rule_result stays null, neither the
            // expansion nor the failure block runs, and null is returned.
            Kablok.Runtime.evaluator.streams.Flowable result=null, rule_result=null;
            switch(closureid)
            {
                case 3:
                    rule_result=BindFiveSubforms(args, env, globals);
                    // Failure is detected by reference comparison with the shared empty stream;
                    // any other result, including a bare Frame, counts as a match.
                    if (rule_result!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result=(ExpandFiveFormBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)rule_result.getHead()), globals));
                    break;
                case 2:
                    rule_result=ExpandSequenceForm(args, env, globals);
                    // exp is compared by reference with CallXOperatorSymbol, so only that exact
                    // object selects the all-frames path through label 3.
                    if (rule_result!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if(exp!=RuleSymbols.CallXOperatorSymbol)
                            result=(ContinueWithSubstitution(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) rule_result.getHead()), globals));
                        else
                            result=(rule_result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,3,globals)));
                    break;
                case 1:
                    rule_result=MatchSequenceHead(args, env, globals);
                    // Rule 1 follows the same pattern, with label 1 expanding each frame through
                    // ExpandSimpleTemplate.
                    if (rule_result!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if(exp!=RuleSymbols.CallXOperatorSymbol)
                            result=(ExpandSimpleTemplate(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) rule_result.getHead()), globals));
                        else
                            result=(rule_result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,1,globals)));
                    break;
                case 0:
                    rule_result=MatchLoopHead(args, env, globals);
                    // Rule 0 likewise, with label 0 expanding each frame through
                    // ExpandLoopTemplate.
                    if (rule_result!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if(exp!=RuleSymbols.CallXOperatorSymbol)
                            result=(ExpandLoopTemplate(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) rule_result.getHead()), globals));
                        else
                            result=(rule_result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,globals)));
                    break;
            }
            // Failure handling shared by all four rules, run after the switch. Example: with
            // closureid 1 and args (r v), MatchSequenceHead fails. A caller passing
            // CallXOperatorSymbol then gets the empty stream, a caller passing a SymbolAtom gets
            // that symbol back, and any other exp raises OutOfTheLanguageException carrying exp.
            if(rule_result==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp==RuleSymbols.CallXOperatorSymbol)
                    result=(Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                else
                    if(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        result=(exp);
                    else
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return result;
        }
        /// <summary>
        /// Makes a closure running the same rule over a different environment. globals is passed as
        /// null, which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SyntaxRuleClosure(this.closureid, env, null);
        }
        /// <summary>
        /// Pattern used by rule 2 on the code argument. It accepts a DefSymbol form whose first
        /// argument equals the value bound to RsNameSymbol and whose second argument is a
        /// ConstructorSymbol form holding exactly ConstructorArgumentValue. Everything after that
        /// second argument is bound as a segment under InitOptSymbol. Example: a Def form with
        /// arguments n, a Constructor form holding k, x and y, where RsName is n and k equals
        /// ConstructorArgumentValue, binds InitOpt to (x y).
        /// </summary>
        [Serializable()]
        public class ClauseMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction. Every method takes its own env parameter,
            /// which hides this field inside those methods.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public ClauseMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// First step, reached from match: it checks the DefSymbol functor and passes the
            /// argument list on. A null from the functor check ends the match with the empty
            /// stream.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchClauseSexp(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe,Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefSymbol)) == null))
                {
                    return MatchClauseBody(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Compares the first argument with firstValue() of the RsNameSymbol binding in cframe
            /// using equalp, so the frame must already hold RsName, which BindSingleSubform adds.
            /// On a match, the second argument goes to CheckClauseFunctor, and label 0 of call
            /// carries the remaining arguments on to MatchClauseSegment for each resulting frame.
            /// An empty list, a mismatched name, or a name with nothing after it all fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchClauseBody(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                // The || short-circuits, so getBinding is consulted only when the list is
                // non-empty.
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsNameSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return CheckClauseFunctor(exp.car,cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr,env,globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Passes the same list as both cursor and segment start; BindClauseSegment uses only
            /// the first.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegment( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindClauseSegment(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Binds InitOptSymbol to a SegmentAtom running from exp to Compound.nil, which is
            /// every remaining argument, possibly none. This step cannot fail, so a Def form with
            /// nothing after the constructor form still matches.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.InitOptSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Requires a ConstructorSymbol form and checks its argument list in CheckClauseTail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckClauseFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ConstructorSymbol)) == null))
                {
                    return CheckClauseTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Returns the unchanged frame only when the arguments are exactly one element that is
            /// equalp to MigrationConstants.ConstructorArgumentValue. No binding is added, and an
            /// empty list or a second argument fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckClauseTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.car.equalp(MigrationConstants.ConstructorArgumentValue)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Continuation for the label-0 GenericInternalFunction built in MatchClauseBody. state
            /// holds the remaining arguments, env and globals, and arg is the frame
            /// CheckClauseFunctor produced.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return MatchClauseSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the DefSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchClauseSexp(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Item check used by SequenceMatcher.MatchSequenceItem. It accepts a CallSymbol form with
        /// one argument, which must be a DotSymbol form of two arguments. The first of those must
        /// be equalp to the RsRefSymbol value, and the second must be an IdSymbol form holding one
        /// element equal to PrimaryMemberName or SecondaryMemberName. No bindings are added; each
        /// success returns the frame it was given.
        /// </summary>
        [Serializable()]
        public class TemplateMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; the methods below use their env parameter
            /// instead.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public TemplateMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// Requires the CallSymbol functor before looking at any argument.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchTemplateArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The condition fails on an empty list or when a second element follows, so the Call
            /// form must hold exactly one argument.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchTemplateHead(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The single Call argument must itself be a DotSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) == null))
                {
                    return MatchTemplateRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Two checks in sequence. The first Dot argument must be equalp to the RsRefSymbol
            /// value from the frame built by MatchSequenceHead, and exactly one element must remain
            /// after it, which goes to MatchTemplateTarget. Example: Dot(r, Id(m)) with RsRef r
            /// passes Id(m) on, while Dot(s, Id(m)) with s not equal to r fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchTemplateTarget(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second Dot argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchTemplateSingle(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Id form must hold exactly one element, which is then tested against the two
            /// member-name constants.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchTemplateRepeat(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Offers two alternatives for the Id's element. MatchTemplateSuffix tests it against
            /// PrimaryMemberName now, and interleave combines that with a GenericPromise that later
            /// runs label 0 of call to test SecondaryMemberName. savedFrame keeps the incoming
            /// frame for that later test. When the value equals only one of the constants, only
            /// that branch yields a frame.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateRepeat(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
                Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
                matchresult=MatchTemplateSuffix(exp, cframe, env, globals);
                return matchresult.interleave(new Kablok.Runtime.utils.GenericPromise(this,0,exp,savedFrame,env,globals));
            }

            /// <summary>
            /// Second alternative, reached only through label 0: it accepts exp when it is equalp
            /// to SecondaryMemberName and returns the saved frame.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateEnd(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.SecondaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// First alternative: it accepts exp when it is equalp to PrimaryMemberName and returns
            /// the frame unchanged.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchTemplateSuffix(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.PrimaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Label 0 is reached from the GenericPromise in MatchTemplateRepeat, so it ignores arg
            /// and takes the element, saved frame, env and globals from state[0] to state[3].
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return MatchTemplateEnd((Kablok.Runtime.parser.sexpressions.Sexp) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)state[1],
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the CallSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchTemplateFunctor(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Pattern for rule 1's third argument, a SeqSymbol form whose elements are scanned in five
        /// parts. First comes any prefix, bound as S1, then an IfSymbol element bound whole as
        /// DataReaderMap, whose first argument must be Call(Id(ConditionMemberName), RsRef) and
        /// whose other arguments become RestSymbol. Next is a run of elements accepted by
        /// TemplateMatcher, bound as S2, then one element Call(Dot(RsRef, Id(PrimaryMemberName))),
        /// and finally the remainder, bound as S3.
        /// </summary>
        [Serializable()]
        public class SequenceMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; each method receives env as a parameter that
            /// hides this field.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public SequenceMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// Requires the SeqSymbol functor; its argument list is the sequence the remaining
            /// steps scan.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) == null))
                {
                    return MatchSequenceArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }



            /// <summary>
            /// Starts the prefix scan with cursor and segment start on the same element, so S1
            /// begins empty.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchSequenceSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Finds the first position where MatchSequenceRest succeeds, binding S1 to the
            /// elements skipped before it. sa is a SegmentAtom from iseg to exp, added to cframe
            /// before the loop and then moved forward with setEnd, so the S1 in the returned frames
            /// ends at the matched position. On success, the results are interleaved with a
            /// GenericPromise for label 6, which restarts this method one element further on from
            /// savedFrame. savedFrame lacks S1, so each restart binds a fresh SegmentAtom. Example:
            /// for (a i b) where only i matches, S1 is (a) and the retry starts at (b).
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
                Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, sa));
                // The loop ends when the list is exhausted; the final MatchSequenceRest call on
                // nil then returns the empty stream, so a list with no acceptable position fails.
                while(exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    if ((matchresult=MatchSequenceRest(exp,cframe, env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        return matchresult.interleave(new Kablok.Runtime.utils.GenericPromise(this,6,exp,iseg,savedFrame,env,globals));
                    else
                    {
                        // The cursor advances first and the segment end follows, so S1 always
                        // covers exactly the elements already rejected.
                        exp=exp.cdr;
                        sa.setEnd(exp);
                    }
                return MatchSequenceRest(exp,cframe, env, globals);
            }

            /// <summary>
            /// Tries the current element as the If element through MatchSequenceFirst, and for each
            /// resulting frame, label 5 of call continues with the elements after it in
            /// MatchSequenceSegmentStart. An empty list fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                        return MatchSequenceFirst(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Starts S2 empty by passing the same list as cursor and segment start.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegmentStart( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return MatchSequenceElements(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Collects S2 by walking the elements while MatchSequenceItem accepts them, extending
            /// sa with setEnd after each one. The first rejected element, together with everything
            /// after it, goes with cframe to MatchSequenceTail. The item check receives itemFrame,
            /// while only cframe holds the S2 binding. When an item check yields a stream that is
            /// not a singleton, the walk continues for each frame through label 4 with the
            /// remaining list and the same segment start. Example: for (b c t d) where b and c pass
            /// and t does not, S2 is (b c) and MatchSequenceTail receives (t d).
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Kablok.Runtime.evaluator.environments.Frame itemFrame=cframe;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, (Kablok.Runtime.evaluator.streams.Flowable)sa));
                // If every element passes, the loop runs out and MatchSequenceTail is called with
                // nil, which fails; the run must therefore be followed by at least one element.
                while(exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                            if((matchresult=MatchSequenceItem(exp.car,itemFrame, env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                exp=exp.cdr;
                                // A single result updates itemFrame and the loop goes on in place;
                                // several results leave the loop and continue once per frame
                                // through call.
                                if(matchresult.isSingletonStream()==false)
                                    return matchresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,4,exp,iseg,env,globals));
                                else
                                    itemFrame=(Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead();
                            }
                            else
                                return MatchSequenceTail(exp, cframe, env, globals);
                            // The segment end moves only after an accepted element, so S2 never
                            // includes the element handed to MatchSequenceTail.
                            sa.setEnd(exp);
                }
                return MatchSequenceTail(exp, cframe, env, globals);
            }

            /// <summary>
            /// Runs TemplateMatcher on one element through MatchSchArgs and a
            /// SchMatcherInternalFunction keyed by Sch2Symbol, and uses the result only as a yes or
            /// no. A match returns the incoming frame unchanged, so bindings from the
            /// TemplateMatcher are not kept.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new TemplateMatcher(env), null),
                                exp,
                                cframe,
                                env,
                                globals).flatmap(
                                new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                            RuleSymbols.Sch2Symbol,
                                            new Kablok.Runtime.matcher.SchMatcherFuncList(new TemplateMatcher(env), null),
                                            exp,
                                            env)
                                            ) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    return cframe;

            }

            /// <summary>
            /// Checks the element that ended S2 with MatchSequenceNested, and for each frame, label
            /// 3 of call binds the elements after it as S3. An empty remainder fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSequenceNested(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Passes the remainder as both arguments; BindSequenceItems reads only the first.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindSequenceItems(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds S3 to a SegmentAtom from exp to Compound.nil, which is all elements after the
            /// tail element, possibly none. This step cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindSequenceItems(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S3Symbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Requires a CallSymbol form. Together with the four methods that follow, it accepts
            /// exactly Call(Dot(RsRef value, Id(PrimaryMemberName))) and adds no bindings.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNested(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchSequenceNestedArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Call form must hold exactly one argument; an empty list or a second element
            /// fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNestedArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSequenceNestedHead(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// That single argument must be a DotSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNestedHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) == null))
                {
                    return MatchSequenceNestedTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first Dot argument must be equalp to the RsRefSymbol value, and exactly one
            /// element must follow it. Example: Dot(r, Id(m)) with RsRef r hands Id(m) on, while
            /// Dot(r) with nothing after r fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNestedTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSequenceNestedTarget(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second Dot argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNestedTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchSequenceNestedEnd(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Unlike TemplateMatcher, this step accepts only PrimaryMemberName; an Id holding
            /// SecondaryMemberName fails here.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceNestedEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.car.equalp(MigrationConstants.PrimaryMemberName)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Checks the If element via MatchSequenceFirstFunctor, and for each resulting frame,
            /// label 2 of call binds DataReaderMap to exp. Because exp is this method's own
            /// parameter, the binding holds the whole If form, not the argument list the functor
            /// check moved on to.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFirst(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
                matchresult=MatchSequenceFirstFunctor(exp, cframe, env, globals);
                return matchresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,2,exp,env,globals));
            }

            /// <summary>
            /// Binds DataReaderMapSymbol to the whole element; the template later reinserts it
            /// unchanged. This step cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindSequenceMarker(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DataReaderMapSymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp));
            }

            /// <summary>
            /// Requires the IfSymbol functor; a null from the check gives the empty stream.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFirstFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol)) == null))
                {
                    return MatchSequenceFirstArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Checks the If's first argument with MatchSequenceCollectorItem, and for each frame,
            /// label 1 of call binds the remaining If arguments as RestSymbol. An If with no
            /// arguments fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFirstArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                        return MatchSequenceCollectorItem(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Passes the remaining If arguments as both cursor and segment start; only the first
            /// is read.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindSequenceCollector( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindSequenceCollectorSegment(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Binds RestSymbol to every If argument after the first, possibly none. This step
            /// cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindSequenceCollectorSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// The If's first argument must be a CallSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCollectorItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchSequenceCollectorRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Checks the Call's first argument with MatchSequenceCollectorFunctor, and for each
            /// frame, label 0 checks the arguments after it with CheckSequenceSingle. A Call with
            /// no arguments fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCollectorRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSequenceCollectorFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly one element left, equalp to the RsRefSymbol value, so the Call must
            /// hold exactly two arguments: an Id form, then the RsRef value.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckSequenceSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// The Call's first argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCollectorFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return CheckSequenceCollectorEnd(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Id form must hold exactly one element equalp to ConditionMemberName. No binding
            /// is added.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckSequenceCollectorEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.car.equalp(MigrationConstants.ConditionMemberName)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Continuation labels for the GenericInternalFunction and GenericPromise objects built
            /// in this class. Labels 0 to 5 take the frame from arg and the other values from
            /// state. Label 6 comes from the promise in MatchSequenceSegment, so it ignores arg,
            /// uses state[2] as the frame, and restarts one element past state[0].
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return CheckSequenceSingle((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 1:
                        return BindSequenceCollector((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 2:
                        return BindSequenceMarker((Kablok.Runtime.parser.sexpressions.Sexp) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 3:
                        return BindSequenceSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 4:
                        // Label 4 resumes the S2 walk with a frame from a multi-result item check,
                        // keeping the original segment start in state[1].
                        return MatchSequenceElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    case 5:
                        return MatchSequenceSegmentStart((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 6:
                        // This cdr moves the retry past the position that already matched, so the
                        // same If element is not tried twice.
                        return MatchSequenceSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,
                                (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                                (Kablok.Runtime.evaluator.environments.Frame)state[2],
                                (Kablok.Runtime.evaluator.environments.Environment)state[3],
                                (Kablok.Runtime.evaluator.Globals)state[4]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the SeqSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchSequenceFunctor(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Item check used by EllipsisMatcher.MatchEllipsisTailCheck for the If1 run. Its pattern
        /// is the same as TemplateMatcher's: Call(Dot(RsRef value, Id(x))), with x equal to
        /// PrimaryMemberName or, through the GenericPromise, SecondaryMemberName. It adds no
        /// bindings.
        /// </summary>
        [Serializable()]
        public class LiteralMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; each method's env parameter hides it.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public LiteralMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// Requires the CallSymbol functor; a null check result fails the element.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchLiteralArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one Call argument is allowed; the condition rejects both an empty list and a
            /// second element.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchLiteralHead(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Call argument must be a DotSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) == null))
                {
                    return MatchLiteralRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first Dot argument must be equalp to the RsRefSymbol value, which in rule 0
            /// comes from MatchLoopHead. Exactly one element must follow it.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchLiteralTarget(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second Dot argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchLiteralSingle(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Id form must contain exactly one element.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchLiteralValue(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Tries PrimaryMemberName first through CheckLiteralEquality and interleaves that with
            /// a GenericPromise for label 0. savedFrame is captured so the SecondaryMemberName test
            /// runs against the same frame.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
                Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
                matchresult=CheckLiteralEquality(exp, cframe, env, globals);
                return matchresult.interleave(new Kablok.Runtime.utils.GenericPromise(this,0,exp,savedFrame,env,globals));
            }

            /// <summary>
            /// Reached only through label 0; it accepts the element when it is equalp to
            /// SecondaryMemberName.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckLiteralEmpty(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.SecondaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Accepts the element when it is equalp to PrimaryMemberName, returning the frame
            /// unchanged.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckLiteralEquality(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.PrimaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Label 0 comes from a GenericPromise, so the element, frame, env and globals are all
            /// taken from state and arg is not used.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return CheckLiteralEmpty((Kablok.Runtime.parser.sexpressions.Sexp) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)state[1],
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the CallSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchLiteralFunctor(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Item check used by EllipsisMatcher.MatchEllipsisCheck for the S2 run. It has the same
        /// pattern as TemplateMatcher and LiteralMatcher and, like them, returns the incoming frame
        /// without adding bindings.
        /// </summary>
        [Serializable()]
        public class BindingMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; each method's env parameter hides it.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public BindingMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// Requires the CallSymbol functor before looking at the arguments.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchBindingArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one Call argument is allowed.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchBindingHead(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Call argument must be a DotSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) == null))
                {
                    return MatchBindingRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first Dot argument must be equalp to the RsRefSymbol value in cframe, and
            /// exactly one more element must follow it.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchBindingTarget(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second Dot argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchBindingSingle(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Id form must contain exactly one element.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchBindingValue(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Combines the PrimaryMemberName test with a GenericPromise for label 0, which tests
            /// SecondaryMemberName against the saved frame.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchBindingValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
                Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
                matchresult=CheckBindingEquality(exp, cframe, env, globals);
                return matchresult.interleave(new Kablok.Runtime.utils.GenericPromise(this,0,exp,savedFrame,env,globals));
            }

            /// <summary>
            /// Reached only through label 0; it accepts SecondaryMemberName.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckBindingEmpty(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.SecondaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Accepts PrimaryMemberName and returns the frame unchanged.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckBindingEquality(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(exp.equalp(MigrationConstants.PrimaryMemberName)==false)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Label 0 comes from the GenericPromise in MatchBindingValue and reads every value
            /// from state.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return CheckBindingEmpty((Kablok.Runtime.parser.sexpressions.Sexp) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)state[1],
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the CallSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchBindingFunctor(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Pattern for rule 0's third argument, a SeqSymbol form laid out like SequenceMatcher:
        /// prefix S1, an If element bound whole as DataReaderMap and checked the same way, a
        /// BindingMatcher run S2, a closing element, and remainder S3. The closing element must be
        /// an If form whose first argument is bound as Condition and accepted only when the
        /// IsEofNegativeConditionSymbol procedure does not return FALSE for (RsRef Condition). Its
        /// second argument must be a SeqSymbol form split into If1, a Call(Dot(RsRef,
        /// Id(PrimaryMemberName))) element and If2, and its other arguments form RestIf.
        /// </summary>
        [Serializable()]
        public class EllipsisMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; each method's env parameter hides it.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env=null;
            public EllipsisMatcher(Kablok.Runtime.evaluator.environments.Environment e) { env=e; }
            /// <summary>
            /// Requires the SeqSymbol functor on the whole third argument.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) == null))
                {
                    return MatchEllipsisArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }



            /// <summary>
            /// Starts the prefix scan with cursor and segment start equal, so S1 begins empty.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchEllipsisSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// The same prefix scan as SequenceMatcher.MatchSequenceSegment. S1 covers the elements
            /// before the first position where MatchEllipsisItemSeq succeeds, and label 11 restarts
            /// one element later from savedFrame, which has no S1 binding. Example: for (a b i c)
            /// with i the first acceptable If element, S1 is (a b) and the retry starts at (c).
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
                Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, sa));
                // When no position succeeds the loop ends at nil, and the final call below returns
                // the empty stream.
                while(exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    if ((matchresult=MatchEllipsisItemSeq(exp,cframe, env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        return matchresult.interleave(new Kablok.Runtime.utils.GenericPromise(this,11,exp,iseg,savedFrame,env,globals));
                    else
                    {
                        // The cursor advances first and the segment end follows, so S1 covers
                        // exactly the rejected elements.
                        exp=exp.cdr;
                        sa.setEnd(exp);
                    }
                return MatchEllipsisItemSeq(exp,cframe, env, globals);
            }

            /// <summary>
            /// Tries the current element as the leading If element, and for each frame, label 10
            /// starts the S2 walk on the elements after it.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemSeq(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                        return MatchEllipsisValue(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Starts S2 empty by passing the same list as cursor and segment start.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisStart( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return MatchEllipsisElements(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Collects S2 as the run of elements accepted by MatchEllipsisCheck, moving sa's end
            /// after each. The first rejected element and everything after it go with cframe, the
            /// only frame holding S2, to MatchEllipsisRest. A non-singleton item result continues
            /// for each frame through label 9 with the same segment start. If every element passes,
            /// MatchEllipsisRest receives nil and fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Kablok.Runtime.evaluator.environments.Frame itemFrame=cframe;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, (Kablok.Runtime.evaluator.streams.Flowable)sa));
                while(exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                            // itemFrame is passed to the check; since MatchEllipsisCheck returns
                            // the frame it was given, a singleton result leaves itemFrame's
                            // contents as they were.
                            if((matchresult=MatchEllipsisCheck(exp.car,itemFrame, env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                exp=exp.cdr;
                                if(matchresult.isSingletonStream()==false)
                                    return matchresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,9,exp,iseg,env,globals));
                                else
                                    itemFrame=(Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead();
                            }
                            else
                                return MatchEllipsisRest(exp, cframe, env, globals);
                            // The end moves only after an accepted element, so the element handed
                            // to MatchEllipsisRest is not part of S2.
                            sa.setEnd(exp);
                }
                return MatchEllipsisRest(exp, cframe, env, globals);
            }

            /// <summary>
            /// Runs BindingMatcher on one element through MatchSchArgs with Sch2Symbol and keeps
            /// only the yes-or-no outcome, returning the incoming frame on success.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisCheck(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new BindingMatcher(env), null),
                                exp,
                                cframe,
                                env,
                                globals).flatmap(
                                new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                            RuleSymbols.Sch2Symbol,
                                            new Kablok.Runtime.matcher.SchMatcherFuncList(new BindingMatcher(env), null),
                                            exp,
                                            env)
                                            ) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    return cframe;

            }

            /// <summary>
            /// The element that ended S2 must pass MatchEllipsisNested, and for each frame, label 8
            /// binds the elements after it as S3. An empty remainder fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisNested(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Passes the remainder as both arguments; BindEllipsisSegment reads only the first.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindEllipsisSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds S3 to every element after the closing If form, possibly none. This step cannot
            /// fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S3Symbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// The closing element must be an IfSymbol form; its arguments go on to
            /// MatchEllipsisNestedArgs.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisNested(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol)) == null))
                {
                    return MatchEllipsisNestedArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Binds the If's first argument as ConditionSymbol, filters that frame through
            /// ResolveEllipsisResult, and for each surviving frame, label 7 matches the remaining
            /// If arguments in MatchEllipsisTail. An If with no arguments fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisNestedArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ResolveEllipsisResult(BindEllipsisValue(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Works on the If arguments after the condition. The first must pass
            /// MatchEllipsisTailItem, and label 6 binds the rest as RestIf. Nothing after the
            /// condition means failure.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisTailItem(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Passes the remainder as both arguments; only the first is read.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindEllipsisTailSegment(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Binds RestIfSymbol to every If argument after the inner SeqSymbol form, possibly
            /// none. This step cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisTailSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestIfSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// The If's second argument must be a SeqSymbol form; its elements are split into If1,
            /// a closing Call element and If2.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailItem(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) == null))
                {
                    return MatchEllipsisTailArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Starts If1 empty by passing the same list as cursor and segment start.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return MatchEllipsisTailElements(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// The same walk as MatchEllipsisElements, but over the inner sequence, using
            /// LiteralMatcher through MatchEllipsisTailCheck and binding the accepted run as If1.
            /// Label 5 continues when an item check yields more than one frame, and the first
            /// rejected element goes to MatchEllipsisTailRest. Example: for (p q t u) where p and q
            /// pass and t does not, If1 is (p q) and MatchEllipsisTailRest gets (t u).
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Kablok.Runtime.evaluator.environments.Frame itemFrame=cframe;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.If1Symbol, (Kablok.Runtime.evaluator.streams.Flowable)sa));
                while(exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                            // itemFrame is checked against while cframe keeps the If1 binding; if
                            // the list runs out, the final MatchEllipsisTailRest call on nil
                            // fails.
                            if((matchresult=MatchEllipsisTailCheck(exp.car,itemFrame, env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                exp=exp.cdr;
                                if(matchresult.isSingletonStream()==false)
                                    return matchresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,5,exp,iseg,env,globals));
                                else
                                    itemFrame=(Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead();
                            }
                            else
                                return MatchEllipsisTailRest(exp, cframe, env, globals);
                            // The segment end follows the cursor only after an accepted element,
                            // so If1 stops right before the rejected one.
                            sa.setEnd(exp);
                }
                return MatchEllipsisTailRest(exp, cframe, env, globals);
            }

            /// <summary>
            /// Runs LiteralMatcher on one element and keeps only whether it matched; the incoming
            /// frame is returned unchanged.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailCheck(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new LiteralMatcher(env), null),
                                exp,
                                cframe,
                                env,
                                globals).flatmap(
                                new Kablok.Runtime.matcher.SchMatcherInternalFunction(
                                            RuleSymbols.Sch2Symbol,
                                            new Kablok.Runtime.matcher.SchMatcherFuncList(new LiteralMatcher(env), null),
                                            exp,
                                            env)
                                            ) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    return cframe;

            }

            /// <summary>
            /// The element after If1 must match MatchEllipsisTailFunctor, and for each frame, label
            /// 4 binds the elements after it as If2. An empty remainder fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisTailFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Passes the remainder as both arguments; BindEllipsisTailEndSegment reads only the
            /// first.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisTailEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindEllipsisTailEndSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds If2Symbol to every element after the closing Call element, possibly none. This
            /// step cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisTailEndSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.If2Symbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// The element closing If1 must be a CallSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchEllipsisTailFunctorArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one Call argument is allowed.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailFunctorArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisTailHead(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// That argument must be a DotSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) == null))
                {
                    return MatchEllipsisTailHeadArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first Dot argument must be equalp to the RsRefSymbol value, and exactly one
            /// element must follow it.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailHeadArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                        cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    exp=exp.cdr;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisTailTarget(exp.car,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second Dot argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchEllipsisTailEnd(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Only PrimaryMemberName is accepted here, with exactly one element in the Id form;
            /// SecondaryMemberName fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTailEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.car.equalp(MigrationConstants.PrimaryMemberName)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Filters the frame from BindEllipsisValue by evaluating a predicate in env adjoined
            /// with that frame, where Condition and RsRef are visible. An empty input or an empty
            /// predicate result fails. A predicate stream with more than one value goes through
            /// label 3, which keeps the frame for each value that is not Globals.FALSE. A single
            /// result is compared directly with Globals.FALSE and keeps the frame unless it is
            /// FALSE. On success the frame itself is returned, not the predicate's value.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable ResolveEllipsisResult(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(matchresult==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                {
                    Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
                    {
                        Kablok.Runtime.evaluator.streams.Flowable delay_result=null;
                        // The cast treats matchresult as a Frame; BindEllipsisValue returns the
                        // frame from addBinding directly, which is why the cast holds on this
                        // path.
                        if ((delay_result=LookupEllipsisResult(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            ret_val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        else
                        if (delay_result.isSingletonStream()==false)
                            ret_val= delay_result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,3,matchresult));
                        else
                        if (delay_result != Kablok.Runtime.evaluator.Globals.FALSE)
                            ret_val= matchresult;
                        else
                            ret_val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return ret_val;
                }
            }

            /// <summary>
            /// Applies the procedure bound to IsEofNegativeConditionSymbol to the list (RsRef
            /// value, Condition value) in the given environment, with a null second argument to
            /// apply.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable LookupEllipsisResult(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(RuleSymbols.IsEofNegativeConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }

            /// <summary>
            /// Binds ConditionSymbol to the If's first argument as it stands, with no check on its
            /// shape; the predicate in ResolveEllipsisResult decides whether it is accepted.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConditionSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp));
            }

            /// <summary>
            /// Checks the leading If element via MatchEllipsisItemFunctor, and for each frame,
            /// label 2 binds DataReaderMap to exp. This exp is the method's own parameter, so the
            /// binding holds the whole If form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
                matchresult=MatchEllipsisItemFunctor(exp, cframe, env, globals);
                return matchresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,2,exp,env,globals));
            }

            /// <summary>
            /// Binds DataReaderMapSymbol to the whole leading If form, which ExpandLoopTemplate
            /// reinserts unchanged. This step cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisMarker(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DataReaderMapSymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp));
            }

            /// <summary>
            /// The leading element must be an IfSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol)) == null))
                {
                    return MatchEllipsisItemRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Checks the If's first argument with MatchEllipsisItemHead, and for each frame, label
            /// 1 binds the remaining If arguments as RestSymbol. An If with no arguments fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                        return MatchEllipsisItemHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Passes the remaining If arguments as both cursor and segment start; only the first
            /// is read.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemSegment( Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {

                return BindEllipsisItemSegment(exp, exp, cframe,env, globals);
            }

            /// <summary>
            /// Binds RestSymbol to every If argument after the first, possibly none. This step
            /// cannot fail.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindEllipsisItemSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// The If's first argument must be a CallSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) == null))
                {
                    return MatchEllipsisItemHeadArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Checks the Call's first argument with MatchEllipsisItemTarget, and for each frame,
            /// label 0 checks what follows with CheckEllipsisItemBound. A Call with no arguments
            /// fails.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemHeadArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchEllipsisItemTarget(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly one element left, equalp to the RsRefSymbol value, so the Call
            /// holds exactly an Id form followed by the RsRef value.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckEllipsisItemBound(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// The Call's first argument must be an IdSymbol form.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) == null))
                {
                    return MatchEllipsisItemTargetArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Id form must hold exactly one element equalp to ConditionMemberName. No binding
            /// is added.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemTargetArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if(!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||
                            exp.car.equalp(MigrationConstants.ConditionMemberName)==false))
                    return cframe;
                else
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Labels match the continuations built in this class. 0 to 2 finish the leading If
            /// check and bind Rest and DataReaderMap; 3 filters on one predicate value; 4 binds
            /// If2, 5 continues If1 and 6 binds RestIf; 7 moves into the If arguments after the
            /// condition. 8 binds S3, 9 continues S2 and 10 starts it. 11 comes from the
            /// GenericPromise in MatchEllipsisSegment and restarts the prefix scan one element
            /// later, using state[2] as the frame.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                switch(label)
                {
                    case 0:
                        return CheckEllipsisItemBound((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 1:
                        return MatchEllipsisItemSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 2:
                        return BindEllipsisMarker((Kablok.Runtime.parser.sexpressions.Sexp) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 3:
                            // arg is one value of the predicate stream, and state[0] is the frame
                            // captured in ResolveEllipsisResult. That frame is returned whole for
                            // every non-FALSE value, so two non-FALSE values yield the frame
                            // twice.
                            if(arg != Kablok.Runtime.evaluator.Globals.FALSE)
                                return (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                            else
                                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    case 4:
                        return BindEllipsisTailEnd((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 5:
                        return MatchEllipsisTailElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    case 6:
                        return BindEllipsisTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 7:
                        return MatchEllipsisTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 8:
                        return BindEllipsisRest((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 9:
                        return MatchEllipsisElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[2],
                                (Kablok.Runtime.evaluator.Globals)state[3]);
                    case 10:
                        return MatchEllipsisStart((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
                                (Kablok.Runtime.evaluator.environments.Frame)arg,
                                (Kablok.Runtime.evaluator.environments.Environment)state[1],
                                (Kablok.Runtime.evaluator.Globals)state[2]);
                    case 11:
                        // This cdr moves the retry past the position that already produced a
                        // match, so the same leading If element is not tried twice.
                        return MatchEllipsisSegment((Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,
                                (Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                                (Kablok.Runtime.evaluator.environments.Frame)state[2],
                                (Kablok.Runtime.evaluator.environments.Environment)state[3],
                                (Kablok.Runtime.evaluator.Globals)state[4]);
                    default:
                        return null;
                }
            }
            /// <summary>
            /// Entry point as a SchMatcherFunc; the pattern starts with the SeqSymbol check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchEllipsisFunctor(exp, cframe, env, globals);
            }
        }
    }
}

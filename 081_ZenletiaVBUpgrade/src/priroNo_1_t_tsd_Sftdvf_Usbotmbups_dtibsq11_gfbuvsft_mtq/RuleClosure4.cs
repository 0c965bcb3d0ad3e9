/*
 * Matches s-expression rule input and checks a naming condition, giving results as Flowable
 * streams in which the shared KStream.theEmptyStream means no match. MatchRule starts from an
 * empty frame. MatchRuleFrom merges a match on the first element with a second path that binds
 * IsScoped to FALSE and accepts only a one-element list. EvaluateCondition, reached through
 * CheckCondition, reads and writes named variables in the Environment: it defines NewVarName, then
 * runs ordered checks, and the first check that decides returns TRUE or FALSE. MatchesListPattern,
 * MatchesStatementSegment and MatchesSecondStatement turn match streams over the heads of Stat and
 * Stat2 into TRUE or FALSE by testing for the empty stream.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {

    [Serializable()]
    public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Entry point: matching starts from PairFrame.nil, so no bindings exist before the first
        /// element is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame__insert_26_104= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return this.MatchRuleFrom(exp, frame__insert_26_104, env, globals);
        }

        /// <summary>
        /// Merges two alternatives into one stream: matching the first element and then continuing,
        /// and the scoped-tail path. For nil input the scoped-tail path sees nil after dropping its
        /// FALSE head, so the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Consing FALSE onto exp supplies the IsScoped value that MatchScopedTail takes
                // off the front; exp is nil here, so that call yields the empty stream.
                return this.MatchScopedTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);

            } else {
                // The first element alone is matched against the incoming frame; the rest of exp
                // travels with the continuation below.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow__first_3_58= this.MatchElement(exp.car, cframe, env, globals);

                // The test is by reference against the shared empty stream; when the first element
                // fails, only the scoped-tail alternative remains, so no flatmap is built.
                if(!((object)flow__first_3_58 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Each frame from the first element goes through a GenericInternalFunction
                    // carrying exp, env and globals, and the result is interleaved with the
                    // scoped-tail stream so both ways of matching contribute frames.
                    return flow__first_3_58.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,64,new System.Object[] {exp, env, globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)this.MatchScopedTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
                } else {
                    return this.MatchScopedTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
                };
            };
        }

        /// <summary>
        /// Binds exp against the current frame through BindExpression and hands that result with
        /// env and globals to ResolveMatch; cframe is seen only by BindExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.ResolveMatch(this.BindExpression(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Expects a Compound whose car is the IsScoped value and whose cdr is the list still to be
        /// matched, as MatchRuleFrom builds it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScopedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

                // A nil list carries no IsScoped head, so nothing can match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };

            // cframe is reassigned to the result of addBinding, so the IsScoped binding reaches
            // MatchTail.
            cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsScoped, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp= exp.cdr;

            // Accepts only a list of exactly one element: exp must be non-nil and its cdr nil.
            // Example: for (x) MatchTail gets x; for () or (x y) the result is the empty stream.
            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Frames from MatchTail go through a GenericInternalFunction carrying env and
                // globals.
                return this.MatchTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,63,new System.Object[] {env, globals}));

            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Delegates to EvaluateCondition with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.EvaluateCondition(env, globals);
        }

        /// <summary>
        /// Delegates to MatchRepeatedItems with the frame that already holds the IsScoped binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.MatchRepeatedItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns TRUE or FALSE after a fixed series of checks on environment variables. The order
        /// matters: each check returns as soon as it decides, and a non-FALSE HasSequenceMatch ends
        /// with TRUE before S4 is examined. The first statement defines NewVarName from VarName
        /// when the head of IsScoped is FALSE, and from ScopedName otherwise. It forces all
        /// solutions of that definition before any check reads NewVarName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewVarName, (object)env.lookupVariable(ParserSymbols.IsScoped).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.VarName) : env.lookupVariable(ParserSymbols.ScopedName))).forceAllSolutions();

            // IsEqual is applied to the two-element list (NewVarName, UnderscoreSeparator) built
            // with crossCons; any non-FALSE head rejects the condition.
            if((object)env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UsingDefaultsTable.UnderscoreSeparator).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // A match of the head of Stat against the list pattern rejects the condition.
            if((object)this.MatchesListPattern(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // This test is inverted: the condition fails when the statement-segment result, after
            // the GenericInternalFunction step carrying env and globals, has a FALSE head.
            if((object)this.MatchesStatementSegment(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,61,new System.Object[] {env, globals})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // TestAnyMatch must give a non-FALSE head for the checks to go on.
            if((object)this.TestAnyMatch(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // VarUsedInCode is applied to (NewVarName, S3); a non-FALSE head rejects the
            // condition.
            if((object)env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // The same VarUsedInCode test, against Stat2.
            if((object)env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            };

            // A non-FALSE HasSequenceMatch accepts at once, skipping the S4 test below.
            if((object)this.HasSequenceMatch(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            };

            // Reached only when HasSequenceMatch gave FALSE; the VarUsedInCode result for S4 alone
            // decides between FALSE and TRUE.
            if((object)env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.S4).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Yields TRUE when the head of Stat matches through MatchSchArgs with a one-entry
        /// SchMatcherFuncList holding a ListPatternMatcher, followed by the
        /// SchMatcherInternalFunction step for Sch2; otherwise FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesListPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp formSch= null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable schChecked= null;

            // Only the head of the value of Stat is matched.
            formSch= env.lookupVariable(ParserSymbols.Stat).getHead();
            // Matching starts from an empty frame, apart from any rule frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame__insert_78_10= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Two separate ListPatternMatcher lists are built over the same env, one for the first
            // application and one for the Sch2 flatmap step.
            schChecked= new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ListPatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), formSch, frame__insert_78_10, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch2, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ListPatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), formSch, env));
            // Any stream other than the shared empty stream counts as a match; its frames are
            // discarded and only TRUE is returned.
            if(!((object)schChecked == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Same shape as MatchesListPattern, but the head of Stat is matched with
        /// MatchStatementExpression from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesStatementSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp formSch= null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable schChecked= null;

            formSch= env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame__insert_78_10= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            schChecked= this.MatchStatementExpression(formSch, frame__insert_78_10, env, globals);
            if(!((object)schChecked == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// WfeHelper.wfeCheckExpression filters exp: a null result gives the empty stream, and a
        /// non-null result is cast to Compound, so it must be one or the cast throws
        /// InvalidCastException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if((object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.MatchStatementItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);

            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Matches the first item, then passes each resulting frame to a GenericInternalFunction
        /// with the remaining items. An empty list yields the empty stream, so an empty statement
        /// never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchStatementItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,60,new System.Object[] {exp.cdr, env, globals}));

            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Binds Rest to the whole of exp by passing it as both list arguments of
        /// BindStatementRestSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.BindStatementRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp to nil and returns the extended frame as
        /// the result, since a Frame is returned here as a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Interleaves the EqualsKeyword match on exp with a GenericPromise holding exp, cframe,
        /// env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.MatchStatementEqualsKeyword(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,59,new System.Object[] {exp, cframe, env, globals}));
        }

        /// <summary>
        /// Succeeds when exp equals TryKeyword or is a typed expression whose inner expression
        /// does; the &amp;&amp; keeps getExpression from being called on untyped values. Success
        /// returns cframe unchanged and adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementTryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TryKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TryKeyword))))  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Same test as MatchStatementTryKeyword, for EqualsKeyword; failure gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementEqualsKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword))))  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Works as an or over a result already computed. Symbolic input throws. FALSE falls back
        /// to MatchesSecondStatement followed by a GenericInternalFunction step with env and
        /// globals. Any other value is returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EitherStatementMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            };

            if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return this.MatchesSecondStatement(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,58,new System.Object[] {env, globals}));

            } else {
                return arg;
            };
        }

        /// <summary>
        /// Mirrors MatchesStatementSegment for the head of Stat2, returning TRUE when
        /// MatchSecondStatementExpression yields anything but the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesSecondStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp formSch= null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable schChecked= null;

            formSch= env.lookupVariable(ParserSymbols.Stat2).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame__insert_78_58= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            schChecked= this.MatchSecondStatementExpression(formSch, frame__insert_78_58, env, globals);
            if(!((object)schChecked == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Same filter-and-cast rule as MatchStatementExpression, leading to the second-statement
        /// item matcher; a non-Compound that passes the filter makes the cast throw.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondStatementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if((object)(exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.MatchSecondStatementItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);

            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Walks the list like MatchStatementItems: the first item is matched and the rest travels
        /// with the GenericInternalFunction; nil yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondStatementItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.MatchSecondStatementItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,57,new System.Object[] {exp.cdr, env, globals}));

            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Binds Rest to all of exp by passing it twice to BindSecondStatementRestSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondStatementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.BindSecondStatementRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same binding as BindStatementRestSegment: Rest becomes a SegmentAtom from exp to nil,
        /// added to cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondStatementRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Interleaves the EqualsKeyword match with a GenericPromise over the same four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondStatementItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return this.MatchSecondStatementEqualsKeyword(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,56,new System.Object[] {exp, cframe, env, globals}));
        }

        /// <summary>
        /// Matches TryKeyword directly or inside a typed expression, returning cframe unchanged on
        /// success and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondStatementTryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TryKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TryKeyword))))  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// EqualsKeyword counterpart of the test above; failure returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondStatementEqualsKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword))))  {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Rejects symbolic values with UnknownErrorException. Both remaining branches return a
        /// value identical to arg, so FALSE stays FALSE and anything else passes through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if(arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            };

            if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

            } else {
                return arg;
            };
        }
    }

}

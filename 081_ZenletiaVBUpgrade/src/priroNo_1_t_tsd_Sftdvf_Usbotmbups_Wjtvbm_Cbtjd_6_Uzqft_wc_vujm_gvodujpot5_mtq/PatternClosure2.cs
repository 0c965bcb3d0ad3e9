using System;
using System.Windows.Forms;

       namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
        using Kablok.Runtime.evaluator.environments;
using Kablok.Runtime;
using Kablok.Runtime.evaluator;
using Kablok.Runtime.evaluator.streams;
using Kablok.Runtime.exceptions;
using Kablok.Runtime.matcher;
using Kablok.Runtime.parser;
using Kablok.Runtime.parser.sexpressions;
using Kablok.Runtime.parser.sexpressions.atoms;
using Kablok.Runtime.parser.sexpressions.compounds;
using Kablok.Runtime.utils;
        
        











        /// <summary>
        /// A ClosureAtom whose closureid field decides which body apply runs. Every body extends
        /// the same inherited env, and the methods below are the pieces of those bodies plus the
        /// continuations that call dispatches to. Copies made by getcopy keep the id and take a new
        /// environment.
        /// </summary>
        [System.SerializableAttribute()]
        public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            
            /// <summary>
            /// Argument binder for body 3. It succeeds only for exactly two arguments, binding the
            /// first to SourceArg and the second to PatternArg in a new frame. For any other count,
            /// such as (a) or (a b c), it returns KStream.theEmptyStream, which apply recognizes by
            /// reference and treats as a failed call.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Bindings are added to PairFrame.nil, so the returned frame holds only this
                // call's parameters and nothing from earlier calls.
                Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // Length counts top-level arguments, and exactly two are required.
                if (exp.Length() == 2) {
                    // exp.car is read before advancing, so the bindings follow the argument order.
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SourceArg, exp.car));


                    exp = exp.cdr;

                    // After one cdr, car is the second argument, which becomes PatternArg.
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PatternArg, exp.car));


                    exp = exp.cdr;

                    // The frame itself is returned as the Flowable; apply adjoins its head onto
                    // env before running the body.
                    return frame;
                } else {
                    // This returns a value instead of throwing, so apply chooses its own fallback
                    // for a wrong argument count.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Body 3. In the adjoined frame it first defines PatternValue and SourceValue by
            /// converting the two arguments. It then defines MatchValue from SourceArg, SourceValue
            /// and PatternValue, so both conversions must come first, followed by an empty
            /// ResultList from ListBuilder with no arguments and CurrentItem as nil. CurrentItem
            /// gets a binding here before ComputeMatchState, which only assigns it with
            /// setVariable. MatchChecker then tests MatchValue: if its head is the Globals.FALSE
            /// object the step yields TRUE and does nothing more, otherwise ComputeMatchState runs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.PatternValue, env.lookupVariable(SymbolCatalog.PatternConverter).apply(env.lookupVariable(SymbolCatalog.PatternArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SourceValue, env.lookupVariable(SymbolCatalog.SourceConverter).apply(env.lookupVariable(SymbolCatalog.SourceArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.MatchValue, env.lookupVariable(SymbolCatalog.MatchBuilder).apply(env.lookupVariable(SymbolCatalog.SourceArg).crossCons(env.lookupVariable(SymbolCatalog.SourceValue).crossCons(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ResultList, env.lookupVariable(SymbolCatalog.ListBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CurrentItem, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();


                ((object)env.lookupVariable(SymbolCatalog.MatchChecker).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ComputeMatchState(env, globals)).forceAllSolutions();

                // This step runs whether or not ComputeMatchState ran. It builds a statement from
                // a chain of three CallBuilder results: ReceiverBuilder with the quoted
                // MatchValue, then the quoted SourceTypeOf of SourceArg, then the quoted
                // one-element call-keyword list, with the quoted PatternArg as the argument list.
                // ListBuilder then receives the current ResultList followed by that statement.
                // Because ResultList is read here, a value stored by ComputeMatchState is carried
                // into the new list. Keywords.CallKeywordList is built on first use through the ??
                // assignment and reused afterwards.
                env.setVariable(SymbolCatalog.ResultList, env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.ResultList).crossCons(env.lookupVariable(SymbolCatalog.StatementBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.ReceiverBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.SourceTypeOf).apply(env.lookupVariable(SymbolCatalog.SourceArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.CallKeywordList ?? (Keywords.CallKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.CallKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListBuilder).apply(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.PatternArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
                // The caller gets ResultList as it stands after the step above. The declaration,
                // assignment and statement collections are only updated in the environment.
                return env.lookupVariable(SymbolCatalog.ResultList);
            }
            
            /// <summary>
            /// Runs when MatchChecker accepts MatchValue. In order, it records a declaration and an
            /// assignment built from SourceValue, PatternValue and MatchValue, registers the
            /// declaration, and runs the same query twice with different tags. It then derives two
            /// flags and two conditions from the query results, replaces ResultList with two member
            /// accesses, and records one statement whose receiver depends on TargetType. The
            /// returned value is the result of assigning CollectedStatements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeMatchState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // DeclarationBuilder takes SourceValue, PatternValue and MatchValue in that order.
                // CurrentItem is a scratch variable, reused for each item before that item is
                // added to a collection.
                env.setVariable(SymbolCatalog.CurrentItem, env.lookupVariable(SymbolCatalog.DeclarationBuilder).apply(env.lookupVariable(SymbolCatalog.SourceValue).crossCons(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();

                // ListBuilder receives CurrentItem first, followed by the current
                // CollectedDeclarations spliced in by crossAppend, so the newest item comes before
                // the existing ones.
                env.setVariable(SymbolCatalog.CollectedDeclarations, env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.CurrentItem).crossCons(env.lookupVariable(SymbolCatalog.CollectedDeclarations).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

                // The assignment is built from TargetBuilder and TypeBuilder, both applied to no
                // arguments, and a value from ConversionBuilder applied to ExpressionBuilder of
                // MatchValue and LiteralBuilder of SourceValue.
                env.setVariable(SymbolCatalog.CurrentItem, env.lookupVariable(SymbolCatalog.AssignmentBuilder).apply(env.lookupVariable(SymbolCatalog.TargetBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ConversionBuilder).apply(env.lookupVariable(SymbolCatalog.ExpressionBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LiteralBuilder).apply(env.lookupVariable(SymbolCatalog.SourceValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();

                // Same newest-first pattern as for declarations, into CollectedAssignments, which
                // is looked up here and so must already be bound in env.
                env.setVariable(SymbolCatalog.CollectedAssignments, env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.CurrentItem).crossCons(env.lookupVariable(SymbolCatalog.CollectedAssignments).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

                // Registers MatchValue with LiteralBuilder of SourceValue; the result is forced
                // but not stored. The steps that follow define FirstQueryResult and
                // SecondQueryResult. Each runs the function MUtils.the_sexecuting returns for
                // QueryName and QueryContext on QueryBuilder of PatternValue and ContextArg, then
                // applies ApplySymbol to that result with FirstQueryTag or SecondQueryTag.
                env.lookupVariable(SymbolCatalog.DeclarationRegistrar).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(env.lookupVariable(SymbolCatalog.LiteralBuilder).apply(env.lookupVariable(SymbolCatalog.SourceValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();

                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FirstQueryResult, env.lookupVariable(SymbolCatalog.ApplySymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.QueryName, env.lookupVariable(SymbolCatalog.QueryContext)).apply(env.lookupVariable(SymbolCatalog.QueryBuilder).apply(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(env.lookupVariable(SymbolCatalog.ContextArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.FirstQueryTag.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SecondQueryResult, env.lookupVariable(SymbolCatalog.ApplySymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.QueryName, env.lookupVariable(SymbolCatalog.QueryContext)).apply(env.lookupVariable(SymbolCatalog.QueryBuilder).apply(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(env.lookupVariable(SymbolCatalog.ContextArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.SecondQueryTag.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FirstFlag, env.lookupVariable(SymbolCatalog.SecondQueryResult).flatmap(new GenericInternalFunction(this, 4, env, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.TrueKeyword : Keywords.FirstFalseKeyword)).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SecondFlag, env.lookupVariable(SymbolCatalog.SecondQueryResult).flatmap(new GenericInternalFunction(this, 6, env, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.TrueKeyword : Keywords.SecondFalseKeyword)).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FirstCondition, env.lookupVariable(SymbolCatalog.FirstConditionWrapper).apply(env.lookupVariable(SymbolCatalog.ConditionBuilder).apply(env.lookupVariable(SymbolCatalog.PatternValue).crossCons((env.lookupVariable(SymbolCatalog.SecondQueryResult).flatmap(new GenericInternalFunction(this, 8, env, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.ThirdTrueKeyword : Keywords.ThirdFalseKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();


                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SecondCondition, env.lookupVariable(SymbolCatalog.SecondConditionWrapper).apply(env.lookupVariable(SymbolCatalog.ConditionBuilder).apply(env.lookupVariable(SymbolCatalog.PatternValue).crossCons((env.lookupVariable(SymbolCatalog.SecondQueryResult).flatmap(new GenericInternalFunction(this, 10, env, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.FourthTrueKeyword : Keywords.FourthFalseKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();


                // The flags and conditions defined above each flatmap SecondQueryResult through a
                // ResolveConditionDeferred method, which falls back to FirstQueryResult when the
                // value is Globals.FALSE. A non-FALSE head selects TrueKeyword for the flags, or
                // ThirdTrueKeyword and FourthTrueKeyword for the conditions. This step then
                // overwrites ResultList, without reading it, with two member accesses on the
                // quoted MatchValue. The first calls the first identifier with FirstFlag and
                // SecondFlag, the second calls the second identifier with FirstCondition and
                // SecondCondition, so all four must already be defined.
                env.setVariable(SymbolCatalog.ResultList, env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.MemberAccessBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.ReceiverBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.MemberKeywordList ?? (Keywords.MemberKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.MemberKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierBuilder).apply(env.lookupVariable(SymbolCatalog.LiteralBuilder).apply((Keywords.FirstIdentifierKeywordList ?? (Keywords.FirstIdentifierKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.FirstIdentifierKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListBuilder).apply(env.lookupVariable(SymbolCatalog.FirstFlag).crossCons(env.lookupVariable(SymbolCatalog.SecondFlag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberAccessBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.ReceiverBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.SecondMemberKeywordList ?? (Keywords.SecondMemberKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SecondMemberKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierBuilder).apply(env.lookupVariable(SymbolCatalog.LiteralBuilder).apply((Keywords.SecondIdentifierKeywordList ?? (Keywords.SecondIdentifierKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SecondIdentifierKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListBuilder).apply(env.lookupVariable(SymbolCatalog.FirstCondition).crossCons(env.lookupVariable(SymbolCatalog.SecondCondition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();


                (env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(env.lookupVariable(SymbolCatalog.TargetType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(SymbolCatalog.CurrentItem, env.lookupVariable(SymbolCatalog.StatementBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.ReceiverBuilder).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.MethodKeywordList ?? (Keywords.MethodKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.MethodKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.CallKeywordList ?? (Keywords.CallKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.CallKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListBuilder).apply(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : env.setVariable(SymbolCatalog.CurrentItem, env.lookupVariable(SymbolCatalog.StatementBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.OperatorBuilder).apply((env.lookupVariable(SymbolCatalog.OptionFlag).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.AlternateReceiverKeyword : Keywords.ReceiverKeyword).crossCons(((object)env.lookupVariable(SymbolCatalog.TypeCompatibilityCheck).apply(env.lookupVariable(SymbolCatalog.TargetType).crossCons(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Keywords.SuccessFrame : env.lookupVariable(SymbolCatalog.TypeConverter).apply(env.lookupVariable(SymbolCatalog.TargetType).crossCons(env.lookupVariable(SymbolCatalog.PatternValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.MethodKeywordList ?? (Keywords.MethodKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.MethodKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.CallKeywordList ?? (Keywords.CallKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.CallKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentListBuilder).apply(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.MatchValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

                // The statement built just above depends on ApplySymbol of PatternValue and
                // TargetType. A non-FALSE head gives a call on ReceiverBuilder's output. Otherwise
                // the receiver is an OperatorBuilder node: its first part is
                // AlternateReceiverKeyword when OptionFlag is not FALSE (else ReceiverKeyword),
                // and its second is Keywords.SuccessFrame when TypeCompatibilityCheck returns
                // FALSE (else TypeConverter's output). Both branches share the method and call
                // keyword lists and the quoted MatchValue argument. The statement is added
                // newest-first to CollectedStatements.
                return env.setVariable(SymbolCatalog.CollectedStatements, env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.CurrentItem).crossCons(env.lookupVariable(SymbolCatalog.CollectedStatements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            
            /// <summary>
            /// Continuation label 10, used for SecondCondition. It gives SecondQueryResult's value
            /// when that value is not Globals.FALSE, and otherwise defers to FirstQueryResult
            /// through label 9. Example: a second result of FALSE with a first result of v yields
            /// v, while a second result of w yields w without reading the first.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionDeferredA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // A value that is still symbolic has no constant truth value, so it raises
                // UnknownErrorException before reaching the FALSE test.
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                // This is a reference comparison, so only the Globals.FALSE object itself counts
                // as false and any other object passes through.
                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return env.lookupVariable(SymbolCatalog.FirstQueryResult).flatmap(new GenericInternalFunction(this, 9, env, globals));
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 9, the end of SecondCondition's fallback. It checks that the FirstQueryResult
            /// value is not symbolic and returns it as the final result, with FALSE staying FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionConstantA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 8, used for FirstCondition. It follows the same fallback as
            /// ResolveConditionDeferredA, continuing to FirstQueryResult through label 7.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionDeferredB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return env.lookupVariable(SymbolCatalog.FirstQueryResult).flatmap(new GenericInternalFunction(this, 7, env, globals));
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 7, the end of FirstCondition's fallback on FirstQueryResult values.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionConstantB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 6, used for SecondFlag: the second query value if it is not FALSE, else
            /// FirstQueryResult through label 5.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionDeferredC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return env.lookupVariable(SymbolCatalog.FirstQueryResult).flatmap(new GenericInternalFunction(this, 5, env, globals));
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 5, the end of SecondFlag's fallback.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionConstantC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 4, used for FirstFlag: the second query value if it is not FALSE, else
            /// FirstQueryResult through label 3.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionDeferredD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return env.lookupVariable(SymbolCatalog.FirstQueryResult).flatmap(new GenericInternalFunction(this, 3, env, globals));
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Label 3, the end of FirstFlag's fallback.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionConstantD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (arg.symbolicP()) {
                    throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                }

                if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    return arg;
                }
            }
            
            /// <summary>
            /// Argument binder for body 2. Exactly two arguments become SegmentName and
            /// SegmentValue; any other count returns theEmptyStream, so apply falls back.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                if (exp.Length() == 2) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentName, exp.car));


                    exp = exp.cdr;

                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentValue, exp.car));


                    exp = exp.cdr;

                    return frame;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Body 2. It defines CurrentItem as a member access whose target is a call on the
            /// quoted receiver keyword list with the quoted SegmentName, and whose member is
            /// IdentifierBuilder of SegmentValue. It then adds that item to SegmentBindings.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CurrentItem, env.lookupVariable(SymbolCatalog.MemberAccessBuilder).apply(env.lookupVariable(SymbolCatalog.CallBuilder).apply(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply((Keywords.ReceiverKeywordList ?? (Keywords.ReceiverKeywordList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.ReceiverKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteBuilder).apply(env.lookupVariable(SymbolCatalog.SegmentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdentifierBuilder).apply(env.lookupVariable(SymbolCatalog.SegmentValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

                // Unlike the collections in ComputeMatchState, the new item goes after the
                // existing ones: crossAppend puts SegmentBindings' elements first and the
                // one-element list holding CurrentItem last. The result of setVariable is this
                // body's return value.
                return env.setVariable(SymbolCatalog.SegmentBindings, ((env.lookupVariable(SymbolCatalog.ListBuilder).apply(env.lookupVariable(SymbolCatalog.SegmentBindings).crossAppend(env.lookupVariable(SymbolCatalog.CurrentItem).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))));
            }
            
            /// <summary>
            /// Argument binder for body 1, which also performs the whole match. An empty argument
            /// list gives theEmptyStream. Otherwise the first argument becomes a BoundSegmentKey
            /// frame, and each such frame is passed with the remaining arguments to label 1, which
            /// matches the second argument. The stream holds one frame for each suffix of the
            /// second string that equals the first.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                if (exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // exp.cdr is stored as state[0] of the continuation, together with env and
                    // globals.
                    return MatchFirstPattern(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Reached through label 1 with cframe built from the first argument. The rest of the
            /// argument list must hold exactly one element, so a call with one argument, or with
            /// three or more, yields no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSinglePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The first test rejects a missing second argument, and the second test rejects
                // extra ones.
                if (exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    return MatchAtomPattern(exp.car, cframe, env, globals);
                }
            }
            
            /// <summary>
            /// Only a StringAtom can be matched here; any other atom or compound yields no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // toCharList turns the string into a list of characters, which the segment code
                // walks with car and cdr.
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                    return MatchCharacterList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The character list is passed twice: once as the position to try, and once as iseg,
            /// the fixed start of the prefix segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharacterList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentFrom(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Tries each split of the second string's character list into a prefix, running from
            /// iseg up to exp, and a remainder that must equal the first string. Example with first
            /// "ab" and second "xab": the remainder (x a b) fails at x. After one step the prefix
            /// is (x) and (a b) matches, so a frame is returned, interleaved with a promise to
            /// retry from (b). That retry fails on b and then on the empty remainder, so exactly
            /// one frame results.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // currentframe keeps the frame from before SegmentKey is added, so a retry through
                // label 0 starts without this attempt's binding and adds its own.
                Frame currentframe = cframe;

                Flowable head = null;

                // The segment runs from iseg to exp; with exp equal to iseg it is empty, so the
                // first attempt uses an empty prefix.
                SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

                // SegmentKey names the prefix, and ContinueWithFrame later passes its value to
                // ApplyOperator.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, segatom));


                // Each pass tries the current split and, if it fails, moves the end of the prefix
                // one character on.
                while (exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // Success means any result other than the theEmptyStream object, compared by
                    // reference.
                    if ((head = MatchRemainder(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Only the first success is returned directly. The GenericPromise holds
                        // exp, iseg, currentframe, env and globals so that label 0 can resume from
                        // exp.cdr when more solutions are needed, and interleave merges the two
                        // streams.
                        return head.interleave(new GenericPromise(this, 0, exp, iseg, currentframe, env, globals));
                    }


                    // exp and the segment's end advance together, so the prefix always covers
                    // exactly the characters before exp.
                    exp = exp.cdr;


                    segatom.setEnd(exp);
                }

                // After the loop exp is nil, so the prefix is the whole second string and the
                // remainder is empty. This last check succeeds only when the first string is empty
                // too.
                return MatchRemainder(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Checks the remainder exp against the bound first string by forwarding to
            /// MatchSegmentElements with nothing added.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentElements(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Walks the segment bound to BoundSegmentKey from its start to its end alongside exp,
            /// comparing elements with equalp. Any difference, or exp running out first, yields
            /// theEmptyStream. If the walk finishes, CheckSegmentEnd requires exp to be used up, so
            /// the remainder must equal the segment exactly, neither shorter nor longer.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Compound end = null;

                Compound head = null;

                // In body 1 this binding comes from BindSegmentFrame, whose segment spans the
                // first string's whole character list.
                Sexp sexpsegment = cframe.getBinding(SymbolCatalog.BoundSegmentKey).firstValue();

                if (sexpsegment is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)sexpsegment;

                    end = segment.getEnd();

                    head = segment.getStart();
                } else {
                    // Any other bound value is raised as an evaluation error with a plain
                    // System.Exception, not reported as a failed match.
                    throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
                }


                // The loop ends on reference equality with the segment's end, which for
                // BindSegmentFrame's segment is Compound.nil.
                while (head != (object)end) {
                    if (exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        // Characters are compared with equalp, and the first mismatch ends this
                        // attempt.
                        if (!exp.car.equalp(head.car)) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        // Here exp is shorter than the segment, so the remainder cannot equal the
                        // first string.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }


                    head = head.cdr;


                    exp = exp.cdr;
                }

                return CheckSegmentEnd(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Succeeds with the unchanged cframe, which carries the SegmentKey binding, only when
            /// exp is empty. Leftover characters mean the remainder is longer than the first
            /// string.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Handles the first argument of body 1. A StringAtom becomes a frame binding
            /// BoundSegmentKey; anything else yields theEmptyStream, and so no matches at all.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                    return MatchStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Passes the character list as both exp and iseg, and BindSegmentFrame uses exp.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindSegmentFrame(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Returns cframe extended with BoundSegmentKey bound to a segment from exp to
            /// Compound.nil, which is the whole list; for "ab" the segment covers (a b).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BoundSegmentKey, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            /// <summary>
            /// Applies ApplyOperator to the value of SegmentKey, spliced in as the argument list by
            /// crossAppend, in an env that already has the match frame adjoined.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            
            /// <summary>
            /// Argument binder for body 0. Exactly two arguments bind BoundSegmentKey and
            /// SecondVariableKey; other counts yield theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                if (exp.Length() == 2) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BoundSegmentKey, exp.car));


                    exp = exp.cdr;

                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondVariableKey, exp.car));


                    exp = exp.cdr;

                    return frame;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Body 0's result does not depend on its arguments or env: it is always
            /// Keywords.SuccessFrame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return Keywords.SuccessFrame;
            }
            
            /// <summary>
            /// Continuation entry. GenericPromise and GenericInternalFunction call back here with
            /// their label, the state array given at construction and, for flatmap, the current
            /// stream element in arg. Each case must read state in the order its creator stored it,
            /// so changing a constructor call means changing the matching case.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

                switch (label) {
                    case 0:
                        // Label 0, from MatchSegmentFrom's promise. State holds exp, iseg, the
                        // saved frame, env and globals, and the retry starts one character past
                        // exp.
                        result = MatchSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    case 1:
                        // Label 1, from MatchPatternList: arg is a frame built from the first
                        // argument, and state[0] holds the remaining arguments.
                        result = MatchSinglePattern((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 2:
                        // Label 2, from apply's EndMarker path: arg's head is a match frame,
                        // adjoined onto the closure's env. state[0] is globals, the only value
                        // stored.
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());

                        result = ContinueWithFrame(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    case 3:
                        // Labels 3 to 10 store env and globals and receive a query result element
                        // in arg. Odd labels end a fallback and even labels start one.
                        result = ResolveConditionConstantD(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 4:
                        result = ResolveConditionDeferredD(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 5:
                        result = ResolveConditionConstantC(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 6:
                        result = ResolveConditionDeferredC(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 7:
                        result = ResolveConditionConstantB(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 8:
                        result = ResolveConditionDeferredB(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 9:
                        result = ResolveConditionConstantA(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                    case 10:
                        result = ResolveConditionDeferredA(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        break;
                }

                // A label outside 0 to 10 leaves result null.
                return result;
            }
            
            /// <summary>
            /// Selects the body apply runs, which is one of 3, 2, 1 or 0.
            /// </summary>
            public int closureid = 0;
            
            /// <summary>
            /// env goes to ClosureAtom's constructor and is what apply and call extend. globals is
            /// not kept; apply receives it on each call, and continuations store it in state.
            /// </summary>
            public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                    base(env) {
                closureid = cid;
            }
            
            /// <summary>
            /// Handles all the declared functions
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // responseValue stays null unless a body runs or the fallback below assigns it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable responseValue = null;

                Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindArgs = null;

                // Each case binds the arguments first and runs its body only when binding did not
                // return theEmptyStream. An id other than 0 to 3 runs nothing and leaves bindArgs
                // null, which also skips the fallback, so apply returns null.
                switch (closureid) {
                    case 3:
                        bindArgs = ExtractPairFrame(args, env, globals);
                        if (bindArgs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // The body runs in env extended by the head of the binding result.
                            responseValue = RunSegmentMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindArgs.getHead()), globals);
                        }
                        break;
                    case 2:
                        bindArgs = ExtractPatternPair(args, env, globals);
                        if (bindArgs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            responseValue = AppendSegmentBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindArgs.getHead()), globals);
                        }
                        break;
                    case 1:
                        bindArgs = MatchPatternList(args, env, globals);
                        if (bindArgs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // exp works as a mode switch for body 1: any value other than
                            // SymbolCatalog.EndMarker continues with only the first match frame.
                            if (exp != (object)SymbolCatalog.EndMarker) {
                                responseValue = ContinueWithFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindArgs.getHead()), globals);
                            } else {
                                // With EndMarker, every match frame is continued through label 2,
                                // and the results form one stream.
                                responseValue = bindArgs.flatmap(new GenericInternalFunction(this, 2, globals));
                            }
                        }
                        break;
                    case 0:
                        bindArgs = ExtractSegmentPair(args, env, globals);
                        if (bindArgs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            responseValue = ReturnEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindArgs.getHead()), globals);
                        }
                        break;
                }

                // Fallback when binding failed. With EndMarker the result is an empty stream, a
                // symbol in exp is returned as the value, and any other exp raises an exception.
                if (bindArgs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp == (object)SymbolCatalog.EndMarker) {
                        responseValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                            responseValue = exp;
                        } else {
                            // OutOfTheLanguageException carries exp, the input this closure could
                            // not handle.
                            throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }

                return responseValue;
            }
            
            /// <summary>
            /// The copy keeps closureid and takes the given environment; globals is passed as null,
            /// and the constructor does not use it.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
                return new PatternClosure2(closureid, env, null);
            }
        }
    }

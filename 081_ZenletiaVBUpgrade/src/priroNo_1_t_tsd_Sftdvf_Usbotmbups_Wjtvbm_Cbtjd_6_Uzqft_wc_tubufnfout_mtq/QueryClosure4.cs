/*
 * Implements four closure bodies chosen by closureid in apply: an identity on one value (0), a
 * merge of an UpgradeTodoKeyword entry repeated at the start of a nested SeqKeyword sequence (1),
 * a translation of the Statements list inside a block scope (2), and a per-statement step (3).
 * apply first checks the arguments, using a matcher that binds pattern names in a Frame for
 * closures 0, 1 and 3 and an empty-list check for closure 2. It then runs the chosen body in
 * this.env extended with the resulting frame. The small Match and Bind methods are chained with
 * flatmap, and each link passes a label and captured state to call, which routes to the next step.
 * A failed match is signalled by KStream.theEmptyStream, and apply's fallback then returns an
 * empty stream, returns exp, or throws. Closure 2 creates closure 3 and maps it over the
 * statements, so those two work as a pair.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
using System;
    /// <summary>
    /// Closure atom whose closureid picks one of four bodies in apply; the helpers below are its
    /// matchers, bodies and flatmap continuations, and SegmentMatcher is the nested matcher used by
    /// closure 1.
    /// </summary>
    [System.Serializable]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body of closure 2. It simplifies the bound Statements, opens a block scope, builds
        /// Result, passes Result through RepeatEwi and then ApplyRules, and closes the scope.
        /// Result is chosen by asking EmptySegment about Statements: when the head of that answer
        /// is Globals.FALSE, closure 3 is mapped over Statements with MapSegment and the mapped
        /// list becomes SeqKeyword's whole argument list, not a single argument; otherwise Result
        /// is NopKeyword applied to no arguments. The new closure 3 captures this body's env, so it
        /// sees the bindings visible here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateStatementsBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Statements is overwritten with SimplifySeqStatementsBase's result, and every later
            // step reads the simplified list; each step is forced with forceAllSolutions before
            // the next one reads the variable it wrote.
            env.setVariable ( MigrationSymbols.Statements, env.lookupVariable ( MigrationSymbols.SimplifySeqStatementsBase ).apply ( env.lookupVariable ( MigrationSymbols.Statements ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ) ).forceAllSolutions ( );
            // Opens a scope by calling ScopeInfoManager's AddScope with the one-item list
            // (BlockKeyword), built once and cached in SexpressionAtoms.CompoundSlot13. Result is
            // then created with defineVariable, while its later updates and the Statements update
            // use setVariable.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( MigrationSymbols.AddScope, env.lookupVariable ( MigrationSymbols.ScopeInfoManager ) ).apply ( (SexpressionAtoms.CompoundSlot13!=null) ? SexpressionAtoms.CompoundSlot13 : (SexpressionAtoms.CompoundSlot13=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.BlockKeyword), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).forceAllSolutions ( );
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable ( MigrationSymbols.Result, ((object)env.lookupVariable ( MigrationSymbols.EmptySegment ).apply ( env.lookupVariable ( MigrationSymbols.Statements ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).getHead(  ) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable ( MigrationSymbols.SeqKeyword ).apply ( env.lookupVariable ( MigrationSymbols.MapSegment ).apply ( new QueryClosure4 ( 3, env, globals).crossCons(env.lookupVariable ( MigrationSymbols.Statements ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).crossAppend ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ) : env.lookupVariable ( MigrationSymbols.NopKeyword ).apply ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ) ) ).forceAllSolutions ( );
            // Result is passed through RepeatEwi, the same function MergeRepeatedEwiBody applies
            // to its rebuilt sequence.
            env.setVariable ( MigrationSymbols.Result, env.lookupVariable ( MigrationSymbols.RepeatEwi ).apply ( env.lookupVariable ( MigrationSymbols.Result ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ) ).forceAllSolutions ( );
            // The rules of SelectiveRulesManager run after RepeatEwi, so they receive RepeatEwi's
            // output rather than the freshly built Result.
            env.setVariable ( MigrationSymbols.Result, (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( MigrationSymbols.ApplyRules, env.lookupVariable ( MigrationSymbols.SelectiveRulesManager ) ).apply ( env.lookupVariable ( MigrationSymbols.Result ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ) ) ).forceAllSolutions ( );
            // Closes the scope opened by AddScope, with an empty argument list, only after every
            // step that builds or rewrites Result has run.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( MigrationSymbols.RemoveScope, env.lookupVariable ( MigrationSymbols.ScopeInfoManager ) ).apply ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).forceAllSolutions ( );
            // Result is looked up again, so the answer is the value stored by the ApplyRules step.
            return env.lookupVariable ( MigrationSymbols.Result );
        }

        /// <summary>
        /// Argument matcher for closure 3: accepts exactly one argument and binds it to Stat in a
        /// fresh frame, which is returned as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A nil argument list fails, and so do two or more arguments: for (s) the cdr is nil
            // and s becomes Stat, while for (s t) the cdr is (t) and the match fails.
            if ( ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                result = result.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Stat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return result;
            } else {
                // The shared empty stream, not null, marks a failed match; apply checks for
                // exactly this value.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 3 for one statement: records assignment information when Stat is a set
        /// or assign form, then returns ProcessStatement applied to Stat.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStatBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced and its value discarded; it runs before ProcessStatement, so any SetInfo call
            // on the reference has happened by the time the statement is processed.
            this.MarkAssignedReference ( env, globals ).forceAllSolutions ( );
            return env.lookupVariable ( MigrationSymbols.ProcessStatement ).apply ( env.lookupVariable ( MigrationSymbols.Stat ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals );
        }

        /// <summary>
        /// Looks at the head of Stat and tries the SetMarker form first, then the AssignOperator
        /// form. Both have the shape (functor (IdReference name) value). On success the head frame
        /// of the match is adjoined to env, so Reference resolves to the whole (IdReference name)
        /// expression, and SetInfo is called on it. Only the first frame is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkAssignedReference (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable ( MigrationSymbols.Stat ).getHead(  );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-empty result carries the binding frame as its head, which the adjoin below
            // reads.
            if ((result=MatchSetStatement ( exp, cframe, env, globals ))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead(  ));
                // SetInfo is called on the matched Reference with a one-item list whose only
                // element is nil; that list is built once, cached in
                // SexpressionAtoms.CompoundSlot12 and shared with the assign branch.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( MigrationSymbols.SetInfo, env.lookupVariable ( MigrationSymbols.Reference ) ).apply ( (SexpressionAtoms.CompoundSlot12!=null) ? SexpressionAtoms.CompoundSlot12 : (SexpressionAtoms.CompoundSlot12=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals );
            } else {if ((result=MatchAssignStatement ( exp, cframe, env, globals ))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Same handling for the AssignOperator form, reached only when the SetMarker form
                // did not match.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead(  ));
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( MigrationSymbols.SetInfo, env.lookupVariable ( MigrationSymbols.Reference ) ).apply ( (SexpressionAtoms.CompoundSlot12!=null) ? SexpressionAtoms.CompoundSlot12 : (SexpressionAtoms.CompoundSlot12=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals );
            } else {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Returned for any other statement without any call; ProcessStatBody ignores this
                // value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }}
        }
        /// <summary>
        /// Checks that exp is a compound headed by AssignOperator; a null from
        /// wfeFunctorCheckExpression means no match, otherwise the cdr, the argument list, goes to
        /// MatchAssignArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignStatement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.AssignOperator ))!=null) {
                return this.MatchAssignArguments ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as the target, then continues with label 4 on the remaining
        /// arguments for every frame the target match yields; an empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                // flatmap hands each target frame to call with label 4 and state {remaining args,
                // env, globals}, which runs BindAssignValue on the remaining args.
                return (this.MatchAssignTarget ( exp.car, cframe, env, globals )).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 4, new System.Object[] { exp.cdr, env, globals } ) );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Last step of the assign pattern: exactly one argument must remain after the target, and
        /// it is bound to ValueSymbol in the frame that already holds IdName and Reference.
        /// (AssignOperator (IdReference a) 1) binds ValueSymbol to 1; (AssignOperator (IdReference
        /// a) 1 2) fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ValueSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target with MatchAssignIdReference and then, through label 3, binds
        /// Reference to the whole target expression in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignTarget (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = null;
            args = this.MatchAssignIdReference ( exp, cframe, env, globals );
            // The captured state holds the target as given, so Reference receives (IdReference a)
            // and not only the name a that BindAssignIdName stored.
            return args.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 3, new System.Object[] { exp, env, globals } ) );
        }

        /// <summary>
        /// Continuation for label 3: adds Reference to the frame produced by the IdReference match
        /// and returns that frame as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignReference (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Reference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp )) );
            return cframe;
        }

        /// <summary>
        /// Accepts only a compound headed by IdReference and passes its argument list to
        /// BindAssignIdName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignIdReference (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.IdReference ))!=null) {
                return this.BindAssignIdName ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument inside IdReference and binds it to IdName; (IdReference a
        /// b) and (IdReference) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignIdName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.IdName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Counterpart of MatchAssignStatement for compounds headed by SetMarker; the chain below
        /// binds the same names IdName, Reference and ValueSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetStatement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.SetMarker ))!=null) {
                return this.MatchSetArguments ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same structure as MatchAssignArguments; an empty list fails, otherwise the target is
        /// matched first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                // Label 2 routes each target frame to BindSetValue with the arguments after the
                // target.
                return (this.MatchSetTarget ( exp.car, cframe, env, globals )).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 2, new System.Object[] { exp.cdr, env, globals } ) );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one value must follow the target in the set form; it is bound to ValueSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetValue (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ValueSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the IdReference target, then continues with label 1 to bind Reference to the
        /// unchanged target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTarget (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = null;
            args = this.MatchSetIdReference ( exp, cframe, env, globals );
            // State keeps the original target expression for BindSetReference.
            return args.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 1, new System.Object[] { exp, env, globals } ) );
        }

        /// <summary>
        /// Continuation for label 1: adds Reference for the set form and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetReference (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Reference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp )) );
            return cframe;
        }

        /// <summary>
        /// Same IdReference check as MatchAssignIdReference, leading to BindSetIdName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetIdReference (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.IdReference ))!=null) {
                return this.BindSetIdName ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds IdName to the single argument of IdReference; any other argument count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSetIdName (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.IdName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument matcher for closure 1: requires exactly one argument and matches it with a
        /// SegmentMatcher through MatchSchArgs. Every frame from that stage is passed to a
        /// SchMatcherInternalFunction keyed by Sch, given the same kind of matcher list and the
        /// same argument; the frames it yields are what apply adjoins to the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEwiArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                // Two separate SegmentMatcher instances are built, one for each stage, both over
                // the same env; mresult starts as the empty PairFrame.
                return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs ( ) ).apply ( new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList ( new QueryClosure4.SegmentMatcher ( env ), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null )), exp.car, mresult, env, globals ).flatmap ( new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction ( MigrationSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList ( new QueryClosure4.SegmentMatcher ( env ), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null )), exp.car, env ) );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 1, run in a frame that binds TheEwi, Rest1, Rest2 and Sch. It removes
        /// the log entry for TheEwi, rebuilds the outer sequence without the nested copy, hands Sch
        /// and that sequence to the function bound to CaretSymbol, and returns RepeatEwi applied to
        /// the outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MergeRepeatedEwiBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // RemoveLog runs first and is forced, so it takes effect even though only the rebuilt
            // expression is returned.
            env.lookupVariable ( MigrationSymbols.RemoveLog ).apply ( env.lookupVariable ( MigrationSymbols.TheEwi ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).forceAllSolutions ( );
            // Example: for (SeqKeyword E (SeqKeyword E s1 s2) s3), where E is an
            // UpgradeTodoKeyword entry, Rest1 is s1 s2 and Rest2 is s3, so SeqKeyword is applied
            // to E s1 s2 s3; the inner copy of E and the inner SeqKeyword wrapper are gone.
            return env.lookupVariable ( MigrationSymbols.RepeatEwi ).apply ( env.lookupVariable ( MigrationSymbols.CaretSymbol ).apply ( env.lookupVariable ( MigrationSymbols.Sch ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable ( MigrationSymbols.SeqKeyword ).apply ( env.lookupVariable ( MigrationSymbols.TheEwi ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable ( MigrationSymbols.Rest1 ).crossAppend ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable ( MigrationSymbols.Rest2 ).crossAppend ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) ))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals ).crossCons ( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ), globals );
        }

        /// <summary>
        /// Argument matcher for closure 0: exactly one argument, bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                result = result.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                return result;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 0: returns the bound argument unchanged, so closure 0 is an identity on
        /// one value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnX (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable ( MigrationSymbols.XSymbol );
        }

            /// <summary>
            /// Segment matcher for closure 1. It accepts (SeqKeyword E (SeqKeyword E2 r1...)
            /// r2...), where E is (UpgradeTodoKeyword n p...) and E2 has an equalp n and exactly
            /// the same p... in order. A match binds Number, ParamsSymbol, TheEwi, Rest1 and Rest2,
            /// and the chain passes frames forward through call labels 0 to 3.
            /// </summary>
            [System.Serializable]
            public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {

                Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

                public SegmentMatcher ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e ) {
                    this.env = e;
                }

                /// <summary>
                /// Entry point via match: the outer expression must be a compound headed by
                /// SeqKeyword, whose item list goes to MatchOuterSeqItems.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterSeq ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.SeqKeyword ))!=null) {
                        return MatchOuterSeqItems ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// The first item must be an UpgradeTodoKeyword entry; each frame from that match
                /// continues with label 3 on the remaining items. An empty SeqKeyword fails.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterSeqItems ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        // State carries the items after the first entry, which MatchOuterSeqTail
                        // inspects.
                        return ( MatchFirstEwi ( exp.car, cframe, env, globals ) ).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 3, new System.Object[] { exp.cdr, env, globals } ) );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// At least one item must follow the first, and that next item must itself be a
                /// SeqKeyword compound; label 2 then binds every item after it as Rest2.
                /// (SeqKeyword E) alone therefore fails.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterSeqTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        return ( MatchInnerSeq ( exp.car, cframe, env, globals ) ).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 2, new System.Object[] { exp.cdr, env, globals } ) );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Whatever outer items remain, including none, are accepted.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest2 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return this.BindRest2 ( exp, exp, cframe, env, globals );
                }

                /// <summary>
                /// Binds Rest2 to a SegmentAtom running from exp to nil, which covers every
                /// remaining outer item; with none left the segment is empty.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))) );
                }

                /// <summary>
                /// Same SeqKeyword check, applied to the nested sequence.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSeq ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.SeqKeyword ))!=null) {
                        return MatchInnerSeqItems ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// The nested sequence's first item must repeat the first entry; label 1 then binds
                /// every item after it as Rest1. An empty nested sequence fails.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSeqItems ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        return ( MatchRepeatedEwi ( exp.car, cframe, env, globals ) ).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 1, new System.Object[] { exp.cdr, env, globals } ) );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Accepts the rest of the nested sequence as it is, possibly empty.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest1 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return this.BindRest1 ( exp, exp, cframe, env, globals );
                }

                /// <summary>
                /// Binds Rest1 as a SegmentAtom from exp to nil, the tail after the repeated entry.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest1 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))) );
                }

                /// <summary>
                /// The repeated item must also be headed by UpgradeTodoKeyword; its arguments are
                /// compared with those bound from the first entry.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedEwi ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.UpgradeTodoKeyword ))!=null) {
                        return MatchRepeatedEwiNumber ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Requires a first argument that is equalp to the Number bound from the first
                /// entry, then compares the rest with ParamsSymbol. A candidate whose first
                /// argument is 5 fails here when the bound Number is 6.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedEwiNumber ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding ( MigrationSymbols.Number ).firstValue(  ).equalp ( exp.car ))) {
                        exp = exp.cdr;
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return this.MatchRepeatedEwiParams ( exp, cframe, env, globals );
                }

                /// <summary>
                /// Walks the ParamsSymbol segment from start to end and the candidate's arguments
                /// in step, requiring each pair to be equalp, then requires the candidate to have
                /// no extra arguments.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedEwiParams ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iend = null;
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sstart = null;
                    // Along the MatchOuterSeq chain, ParamsSymbol was set by BindEwiParams earlier
                    // in this same frame.
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = cframe.getBinding ( MigrationSymbols.ParamsSymbol ).firstValue(  );
                    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpVar = null;
                    if (val is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                        tmpVar = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) val;
                        iend = tmpVar.getEnd(  );
                        sstart = tmpVar.getStart(  );
                    } else {
                        // Any binding of ParamsSymbol that is not a segment stops matching with an
                        // exception instead of a failed match.
                        throw new Exception ( "Matcher evaluation error #3055: Invalid binding of segment" );
                    }
                    // Example: with params (a b), candidate args (a b) advance together and end at
                    // nil; (a) runs out while b remains and fails; (a c) fails on c; (a b c) gets
                    // through the loop, but MatchEnd then sees (c) and fails.
                    while (sstart!=iend ) {
                        if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp ( sstart.car ))) {
                            sstart = sstart.cdr;
                            exp = exp.cdr;
                        } else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    // The loop has consumed exactly as many candidate arguments as there are
                    // params; what is left must be empty.
                    return this.MatchEnd ( exp, cframe, env, globals );
                }

                /// <summary>
                /// Succeeds with the frame unchanged only when the argument list has been consumed
                /// completely.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        return cframe;
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Matches the first outer item as an UpgradeTodoKeyword entry, then through label
                /// 0 binds TheEwi to the whole item.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstEwi ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = null;
                    args = this.MatchEwiPattern ( exp, cframe, env, globals );
                    // State captures the item itself, so TheEwi is the full entry including its
                    // head and Number.
                    return args.flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 0, new System.Object[] { exp, env, globals } ) );
                }

                /// <summary>
                /// Continuation for label 0: adds TheEwi to the frame that holds Number and
                /// ParamsSymbol.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTheEwi ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheEwi, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp )) );
                    return cframe;
                }

                /// <summary>
                /// Accepts only compounds headed by UpgradeTodoKeyword and hands their arguments to
                /// BindEwiNumber.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEwiPattern ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, MigrationSymbols.UpgradeTodoKeyword ))!=null) {
                        return BindEwiNumber ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Binds Number to the first argument and the remaining arguments as ParamsSymbol;
                /// an entry with no arguments fails. (UpgradeTodoKeyword 5 a b) binds Number to 5
                /// and params to a b.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEwiNumber ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Number, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car )) );
                        exp = exp.cdr;
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return this.BindEwiParams ( exp, exp, cframe, env, globals );
                }

                /// <summary>
                /// ParamsSymbol holds a SegmentAtom from exp to nil, which MatchRepeatedEwiParams
                /// later reads through getStart and getEnd.
                /// </summary>
                public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEwiParams ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ParamsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ( exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))) );
                }

                /// <summary>
                /// Continuation dispatcher for this matcher: label 3 goes to MatchOuterSeqTail, 2
                /// to MatchRest2, 1 to MatchRest1 and 0 to BindTheEwi. state holds {expression,
                /// env, globals}, and arg is the frame produced by the previous step. Any other
                /// label returns null.
                /// </summary>
                public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionresult = null;
                    switch (label) {
                    case 3:
                        functionresult = MatchOuterSeqTail ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                        break;
                    case 2:
                        functionresult = MatchRest2 ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                        break;
                    case 1:
                        functionresult = MatchRest1 ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                        break;
                    case 0:
                        functionresult = BindTheEwi ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                        break;
                    }
                    return functionresult;
                }

                /// <summary>
                /// Override of SchMatcherFunc.match; matching starts at the outer SeqKeyword check.
                /// </summary>
                public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
                    return this.MatchOuterSeq ( exp, cframe, env, globals );
                }
            }

        /// <summary>
        /// Continuation dispatcher for QueryClosure4's flatmap chains. Labels 1 to 4 take state
        /// {expression, env, globals} and the incoming frame: 4 finishes the assign pattern, 3 adds
        /// its Reference, 2 finishes the set pattern and 1 adds its Reference. Label 0 is used by
        /// closure 1 and takes state {globals}.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionresult = null;
            switch (label) {
            case 4:
                functionresult = BindAssignValue ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                break;
            case 3:
                functionresult = BindAssignReference ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                break;
            case 2:
                functionresult = BindSetValue ( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                break;
            case 1:
                functionresult = BindSetReference ( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) );
                break;
            case 0:
                // Label 0 adjoins the frame's head to this closure's captured env, because call
                // has no env parameter, and runs MergeRepeatedEwiBody in it. The extended
                // environment passes through the static field InternalFunction.addjoinresult
                // before it is used.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead(  ));
                functionresult = MergeRepeatedEwiBody ( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) );
                break;
            }
            return functionresult;
        }

        /// <summary>
        /// Selects which body apply runs; values 0 to 3 have bodies, and getcopy carries the value
        /// over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores cid as closureid and passes env to the ClosureAtom base constructor.
        /// </summary>
        public QueryClosure4 ( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
            : base ( env ) {

            this.closureid = cid;
        }

        /// <summary>
        /// Calls the closure with args: runs the argument check of the body picked by closureid,
        /// adjoins the head frame of a match to this.env and runs the body. exp decides what a
        /// failed match gives: CallXOperator yields the empty stream, any other SymbolAtom is
        /// returned unchanged, and anything else throws OutOfTheLanguageException. With
        /// CallXOperator, closure 1 runs its body for every match instead of only the first.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env__u8321_ans = null;
            switch (closureid) {
                // Closure 3: one statement argument, processed by ProcessStatBody.
                case 3:
                    if ((env__u8321_ans = MatchStatArgs(args, this.env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        res = this.ProcessStatBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env__u8321_ans.getHead(  )), globals);
                    }
                    break;
                // Closure 2 takes no arguments; the empty PairFrame is adjoined to this.env for
                // the body, and any argument at all makes it fail into the fallback below.
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        env__u8321_ans = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = this.TranslateStatementsBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env__u8321_ans.getHead(  )), globals);
                    } else {
                        env__u8321_ans = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Closure 1: matches the single argument with SegmentMatcher.
                case 1:
                    env__u8321_ans = MatchEwiArgs(args, this.env, globals);
                    if (env__u8321_ans!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        // Without CallXOperator only the head frame is used; with it, flatmap
                        // sends every frame to call label 0, producing one rebuilt result per
                        // match.
                        if (exp != MigrationSymbols.CallXOperator ) {
                            res = MergeRepeatedEwiBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env__u8321_ans.getHead(  )), globals);
                        } else {
                            res = (env__u8321_ans).flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 0, new System.Object[] { globals } ) );
                        }
                    }
                    break;
                // Closure 0: identity on its single argument, through ReturnX.
                case 0:
                    if ((env__u8321_ans = MatchXArgs(args, this.env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        res = ReturnX(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env__u8321_ans.getHead(  )), globals);
                    }
                    break;
                default:
                    break;
            }
            // Fallback for a failed argument check. For example, closure 0 called with (a b) gives
            // the empty stream under exp CallXOperator, returns exp when exp is another symbol,
            // and throws when exp is not a symbol.
            if (env__u8321_ans==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                if (exp==MigrationSymbols.CallXOperator ) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
                        res = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Copies the closure into another environment with the same closureid, so the copy runs
        /// the same body over env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) {
            return new QueryClosure4 ( this.closureid, env, null);
        }
    }
}

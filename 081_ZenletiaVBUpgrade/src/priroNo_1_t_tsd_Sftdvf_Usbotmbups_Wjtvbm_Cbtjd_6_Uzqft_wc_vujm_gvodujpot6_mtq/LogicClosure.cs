/*
 * Evaluates five rule bodies of a logic-language program inside one serializable closure class,
 * and the closureid given to the constructor picks which body apply runs. Each body first matches
 * its argument list into a new frame and adjoins that frame to the captured environment. It then
 * reads and defines variables keyed by SymbolCatalog symbols, calling other closures it finds in
 * the environment. Pattern matchers return either a frame or KStream.theEmptyStream, and callers
 * detect failure by comparing with that exact instance. Deferred steps are packed into
 * GenericInternalFunction or GenericPromise objects with a numeric label and a state array, and
 * they come back through call, whose switch must stay in step with those labels. ApplyRuleCheck
 * creates a fresh closure of id 3 and hands it to MapSegment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    /// <summary>
    /// The class is marked serializable, and closureid is a plain public int field, so a serialized
    /// instance keeps which of the five bodies it runs.
    /// </summary>
    [global::System.Serializable]
    public class LogicClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument matcher for closure 4. It accepts a list of exactly one element, binds that
        /// element to TypeSymbol in a new frame and returns the frame. A list of zero elements or
        /// of two or more yields theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads "not empty and no second element". For example, (a) passes,
            // while () and (a b) both fail.
            if (!(((object) exp == (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The frame itself is returned as the Flowable, and apply casts res.getHead() back
                // to Frame before adjoining it.
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
                return frame;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 4. TypeCompleteName is defined by applying the executor that
        /// MUtils.the_sexecuting builds from GetCompleteName and the SymbolTable value to the bound
        /// TypeSymbol. That stream is forced and its value dropped, so the definition exists before
        /// the next line looks it up. The result is whatever SegmentIncludes returns, and this
        /// method does no matching on it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDeferredQuery(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TypeCompleteName, global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Argument lists are built right to left with crossCons onto Compound.nil, so
            // SegmentIncludes receives TypeCompleteName first and AllowedToolbarControls second.
            return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.AllowedToolbarControls).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Body of closure 2, which apply runs only for an empty argument list. It negates
        /// UpgradingToolbarFlag and passes the negation through label 6 (EvaluateIfTrue). That step
        /// keeps a true value and, for FALSE, substitutes the result of
        /// IsValidToolbarContainerControl on ObjectType, giving "flag is false or object type is
        /// valid". If that disjunction is FALSE the method returns TRUE at once; otherwise it
        /// continues with EvaluateAllClauses.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNot(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flagValue;
            // The test compares by reference against the Globals.FALSE instance, so only that
            // exact object counts as false and every other head counts as true.
            if ((object) env.lookupVariable(SymbolCatalog.UpgradingToolbarFlag).getHead() != (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                flagValue = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                flagValue = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            
            // Label 6 routes each element of flagValue to EvaluateIfTrue through call. state
            // carries env and globals in the order case 6 reads them, as state[0] and state[1].
            LogicClosure self1 = this;
            int label = 6;
            object[] state = new object[]{env, globals};
            // Trace with the flag FALSE: flagValue is TRUE, EvaluateIfTrue passes it through and
            // EvaluateAllClauses runs. With the flag TRUE, flagValue is FALSE and the validity
            // check decides. If the object type is invalid the value becomes FALSE and the method
            // returns TRUE. If it is valid, EvaluateAllClauses runs.
            return (object) flagValue.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self1, label, state)).getHead() == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.EvaluateAllClauses(env, globals);
        }
        
        
        /// <summary>
        /// Continuation for label 6, applied to one element of the negated flag. A symbolic element
        /// cannot be decided and throws UnknownErrorException. A non-FALSE element is returned as
        /// it is, so the disjunction short-circuits. A FALSE element leads to applying
        /// IsValidToolbarContainerControl to ObjectType, and each of its results is normalized
        /// through label 5 (ReduceFalseCondition).
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfTrue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            // symbolicP is tested before the FALSE comparison, so an unresolved value is reported
            // rather than being counted as true by the reference test below.
            tmpCond0 = !(arg.symbolicP());
            if (!tmpCond0)
            {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            tmpCond0 = !((object) arg == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!tmpCond0)
            {
                // This branch is reached only when the negated flag is FALSE, that is, when
                // UpgradingToolbarFlag was set.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable validity = env.lookupVariable(SymbolCatalog.IsValidToolbarContainerControl).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                // state1 holds env and then globals, matching how case 5 of call unpacks them.
                LogicClosure self2 = this;
                int label1 = 5;
                object[] state1 = new object[]{env, globals};
                return validity.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self2, label1, state1)); 
            }
            else
            {
                return arg;
            }
        }
        
        
        /// <summary>
        /// Continuation for label 5, applied to each result of the validity check. A symbolic value
        /// throws the same UnknownErrorException as EvaluateIfTrue. The FALSE instance is returned
        /// as Globals.FALSE, and any other value comes back unchanged. When the flag was set, the
        /// disjunction in EvaluateNot therefore equals the validity result itself.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseCondition(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = !(arg.symbolicP());
            if (!tmpCond0)
            {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            tmpCond0 = !((object) arg == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!tmpCond0)
            {
                // Returning the shared Globals.FALSE object matters, because EvaluateNot tests the
                // result against that object by reference.
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        
        /// <summary>
        /// Reached from EvaluateNot once the disjunction holds. The inner conditional forms "flag
        /// and object type valid"; when the flag head is FALSE, the validity call is skipped
        /// entirely. ApplyRuleCheck runs only if both hold, and its stream is forced and dropped;
        /// otherwise a placeholder TRUE is forced instead. Either way, UpgradingToolBar is then
        /// defined from UpgradingToolbarFlag, and the result of that definition is returned.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllClauses(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((((object) (((object) env.lookupVariable(SymbolCatalog.UpgradingToolbarFlag).getHead() == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsValidToolbarContainerControl).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead()) == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.ApplyRuleCheck(env, globals)).forceAllSolutions();
            // This step runs unconditionally and only after the forced conditional work above has
            // finished.
            return env.defineVariable(SymbolCatalog.UpgradingToolBar, env.lookupVariable(SymbolCatalog.UpgradingToolbarFlag));
        }
        
        
        /// <summary>
        /// Runs two steps in order. First it applies MapSegment to a new closure of id 3 and the
        /// ValidToolbarContainerControl value, forcing the result so the mapping runs now. Whenever
        /// that closure is applied it runs case 3 of apply, which needs a one-element argument
        /// list. Second, it overwrites ObjectType with a value derived from ObjectType's own old
        /// value.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleCheck(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The new closure captures the current env, so ProcessQueryBody in that closure
            // resolves variables against this same environment.
            env.lookupVariable(SymbolCatalog.MapSegment).apply(new LogicClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ValidToolbarContainerControl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The old ObjectType is read inside the argument before setVariable replaces it, so
            // the new value is TypeTag applied to GetToolbarContainerTypeName of the old value.
            return env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.TypeTag).apply(env.lookupVariable(SymbolCatalog.GetToolbarContainerTypeName).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        
        
        /// <summary>
        /// Argument matcher for closure 3. A one-element list binds its element to XSymbol in a new
        /// frame. Any other length returns theEmptyStream, and apply then falls back on exp.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp == (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 3. It only forwards to ProcessQuerySequence, with an environment that
        /// already binds XSymbol.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQueryBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ProcessQuerySequence(env, globals);
        }
        
        
        /// <summary>
        /// Splits the value of XSymbol as a compound headed by EPair with exactly two arguments.
        /// For example, arguments a and b bind SourceTypeName to a and NewTypeName to b. On success
        /// the frame is adjoined and ProcessAndClauses continues. If the value has any other shape,
        /// the method returns Compound.nil and defines nothing.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQuerySequence(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the XSymbol stream is matched; any later elements are not tried.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.XSymbol).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cframe = this.MatchHeadClause(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Adjoining it makes
                // SourceTypeName and NewTypeName visible to the lookups in ProcessAndClauses and
                // ProcessOrClauses.
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                return this.ProcessAndClauses(env, globals);
            }
            else
            {
                cframe = emptyFrame;
                // A failed match here returns Compound.nil rather than theEmptyStream.
                return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Defines Definition as GetHashMultiPair applied to GetToolbarContainerTypeName of
        /// SourceTypeName and to LibraryTypes. The stream is forced so Definition exists before
        /// IsNull reads it. If IsNull gives a non-FALSE head, the method returns TRUE and stops.
        /// Otherwise ProcessOrClauses takes the entry apart and passes it, with the new type name,
        /// to PutHashMultiple.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAndClauses(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Definition, env.lookupVariable(SymbolCatalog.GetHashMultiPair).apply(env.lookupVariable(SymbolCatalog.GetToolbarContainerTypeName).apply(env.lookupVariable(SymbolCatalog.SourceTypeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNull;
            // notNull is the negation of the IsNull result. A null Definition makes notNull FALSE,
            // which leads to the early TRUE return on the last line.
            if ((object) env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Definition).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                notNull = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                notNull = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return (object) notNull.getHead() == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.ProcessOrClauses(env, globals);
        }
        
        
        /// <summary>
        /// Splits Definition as an EPair of two parts, bound to Module and TheDefinition, and
        /// adjoins those bindings. It then returns PutHashMultiple applied to four arguments in
        /// this order: GetToolbarContainerTypeName of NewTypeName, NewTypeName, LibraryTypes and
        /// TheDefinition. NewTypeName was bound earlier by ProcessQuerySequence. If Definition does
        /// not have that shape, the result is Compound.nil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOrClauses(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Definition).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in ProcessQuerySequence, only the first frame of a successful match is adjoined.
            if ((cframe = this.MatchFirstClause(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                return env.lookupVariable(SymbolCatalog.PutHashMultiple).apply(env.lookupVariable(SymbolCatalog.GetToolbarContainerTypeName).apply(env.lookupVariable(SymbolCatalog.NewTypeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewTypeName).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(env.lookupVariable(SymbolCatalog.TheDefinition).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else
            {
                cframe = emptyFrame;
                return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Functor test for the Definition value. wfeFunctorCheckExpression returns null unless exp
        /// has the EPair functor; a non-null result is cast to Compound, and its cdr, the argument
        /// list, goes to BindClauseParts.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EPair))) != null)
            {
                return this.BindClauseParts(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires exactly two arguments. It binds the first to Module and the second to
        /// TheDefinition, extending cframe in that order. Any other count, such as one or three
        /// arguments, yields theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseParts(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Module, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheDefinition, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Functor test for the value of XSymbol, with the same shape as MatchFirstClause but
        /// handing the EPair arguments to BindHeadParts.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EPair))) != null)
            {
                return this.BindHeadParts(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments and binds them to SourceTypeName and NewTypeName in that
        /// order. Any other count yields theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadParts(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SourceTypeName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewTypeName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Argument matcher for closure 1. It follows the same one-element rule as
        /// MatchUnaryPattern and also binds the single argument to TypeSymbol.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp == (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 1. TypeCompleteName is defined from TypeSymbol exactly as in
        /// ExecuteDeferredQuery and is forced before use. The answer is Globals.TRUE when some
        /// element of the ValidToolbarContainerControl segment is a two-part EPair whose first part
        /// is equalp to that name, and Globals.FALSE otherwise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TypeCompleteName, global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return this.CheckQueryResult(env, globals);
        }
        
        
        /// <summary>
        /// Applies the EPair function to TypeCompleteName and ValidToolbarContainerControl and
        /// takes the head of the result. It then matches that head against the pattern that
        /// MatchQueryPattern and its helpers implement.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryResult(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.TypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.ValidToolbarContainerControl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any match counts as success. The frames the match produces, with S1, S2 and
            // NewTypeName, are discarded.
            if ((cframe = this.MatchQueryPattern(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                cframe = emptyFrame;
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor test for the built pair, with the same shape as the other EPair tests; on
            // success the arguments go to BindQueryPattern.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EPair))) != null)
            {
                return this.BindQueryPattern(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the two arguments of the pair. The first is bound to TypeName without any check.
        /// The second must be the last argument, and it is handed to MatchSegmentGoal. An empty
        /// argument list, or more than two arguments, gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!tmpCond0)
            {
                // TypeName has to be bound here, because BindFunctorArgs later compares every
                // scanned element against it.
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The remainder must contain exactly one cell. Nothing left, or a third argument,
            // fails the match.
            tmpCond0 = ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!tmpCond0)
            {
                return this.MatchSegmentGoal(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// The second argument must be a SegmentAtom, and its segmentValue is the list that gets
        /// scanned. A value of any other kind fails with theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return this.MatchSegmentCompound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Starts the scan with the whole list serving as both the segment start and the current
        /// position.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSegmentMatches(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Scans the list lazily for elements that match the goal. iseg is the list start and exp
        /// the current position. S1 is bound to the segment from iseg up to, but not including,
        /// exp. At the first match, the method returns that match's frames interleaved with a label
        /// 4 promise that resumes the scan after it. Example: for the list (A B C) where only B
        /// matches, A fails and S1 grows to (A). B then matches with S1 = (A) and S2 = (C), and the
        /// promise later resumes at (C) with S1 = (A B).
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // matxt keeps the incoming frame, so the resumed scan starts without the S1 binding
            // made by this call.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame matxt = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            // The segment starts empty, with start iseg and end exp, and is bound before the loop.
            // setEnd then changes this same object, so the bound S1 follows each widening.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The result is tested against the theEmptyStream instance, so a failing element
                // leaves the loop running instead of returning.
                if ((x = this.MatchRemainingGoals(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // state stores the match position exp itself, not its successor. Case 4 of
                    // call takes exp.cdr, so the resumed scan begins one element later.
                    return x.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, matxt, env, globals}));
                }
                else
                {
                    // A failing element is added to S1 by moving the segment's end to the next
                    // cell, and the loop condition then tests that cell.
                    segment.setEnd(exp = exp.cdr);
                }
            }
            // Reached only when the whole list is used up. With exp nil, MatchRemainingGoals
            // returns theEmptyStream, so an empty list, or a list with no matching element, yields
            // no frames.
            return this.MatchRemainingGoals(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Matches the element at the current position with MatchGoalFunctor. For each frame it
        /// produces, label 3 (BindSegmentEntry) binds S2 to the rest of the list. An exhausted
        /// position fails with theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingGoals(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The rest of the list, exp.cdr, goes into state[0]. Through flatmap, each frame
                // from MatchGoalFunctor arrives as call's arg, and case 3 casts it to Frame.
                return this.MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Forwards to BindSegmentFrame, passing the remaining list as both of its first two
        /// arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds S2 to a SegmentAtom that runs from exp to the end of the list, marked by
        /// Compound.nil, that is, every element after the matched one. It never fails, and it
        /// returns the extended frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// Functor test for one scanned element. Elements not headed by EPair fail here, and the
        /// scan moves on.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EPair))) != null)
            {
                return this.BindFunctorArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires exactly two arguments. The first must be equalp to the value bound to TypeName
        /// in cframe, or the element fails. The second is bound to NewTypeName. Example: with
        /// TypeName bound to T, arguments (T U) bind NewTypeName to U, while (V U) and (T U W) both
        /// fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = !((exp.Length() == 2));
            if (!tmpCond0)
            {
                // Within this class the method is reached only through BindQueryPattern, which
                // binds TypeName before the scan, so this lookup finds that binding.
                tmpCond0 = (cframe.getBinding(SymbolCatalog.TypeName).firstValue()).equalp(exp.car);
                if (!tmpCond0)
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewTypeName, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Argument matcher for closure 0. It needs exactly two arguments, binds them to TheStyle
        /// and Left in that order, and returns theEmptyStream for any other count.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHeadPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheStyle, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Left, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of closure 0. It defines SimplifierStyle as ReduceConstExp applied to TheStyle and
        /// the constant VisualBasicNameTable.z1200845. The result is forced so the value exists
        /// before ResolveRule classifies it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.SimplifierStyle, env.lookupVariable(SymbolCatalog.ReduceConstExp).apply(env.lookupVariable(SymbolCatalog.TheStyle).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicNameTable.z1200845).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            return this.ResolveRule(env, globals);
        }
        
        
        /// <summary>
        /// Tries three patterns on the head of SimplifierStyle in a fixed order and runs the branch
        /// of the first that matches. The first branch builds a constructor expression directly,
        /// the second runs ExecuteConjunction and the third runs AssertFactSet. Each pattern is
        /// tried by interleaving an IdTag compound with one specific argument and a deferred test
        /// for one bare constant. If none match, IsConst on TheStyle decides between
        /// DefineRuleVariables and a plain NewMarker expression.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.SimplifierStyle).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The order of these tests matters: a value that meets an earlier pattern never
            // reaches a later one.
            if ((cframe = this.InterleaveFirstMatch(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                // The lookups build NewMarker applied to three arguments in order. They are
                // ConstructorMarker on the cached list holding z1200855, ParamMarker called with
                // no arguments, and AssignOp applied to IdMarker on z1200857 and Globals.TRUE.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable newMarker = env.lookupVariable(SymbolCatalog.NewMarker);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorMarker = env.lookupVariable(SymbolCatalog.ConstructorMarker);
                // The one-element argument list is created on first use and stored in
                // VisualBasicNameTable.m200856. Later calls, including the fallback branch below,
                // reuse that same object.
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs = VisualBasicNameTable.m200856 ?? (VisualBasicNameTable.m200856 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200855, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = constructorMarker.apply(constructorArgs, null, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(SymbolCatalog.ParamMarker).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(SymbolCatalog.AssignOp);
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = VisualBasicNameTable.m200858 ?? (VisualBasicNameTable.m200858 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200857, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                return newMarker.apply(constructor.crossCons(parameters.crossCons(assignOp.apply(idMarker.apply(idArgs, null, globals).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // Second pattern, tried only after the first has failed.
                if ((cframe = this.InterleaveSecondMatch(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                    return this.ExecuteConjunction(env, globals);
                }
                else
                {
                    // Third pattern, tried only after both earlier patterns have failed.
                    if ((cframe = this.InterleaveMatches(exp, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                        return this.AssertFactSet(env, globals);
                    }
                    else
                    {
                        cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
                        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                        // IsConst receives the original TheStyle, not the reduced SimplifierStyle.
                        // A non-FALSE head sends the style to DefineRuleVariables.
                        if ((object) env.lookupVariable(SymbolCatalog.IsConst).apply(env.lookupVariable(SymbolCatalog.TheStyle).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            result = this.DefineRuleVariables(env, globals);
                        }
                        else
                        {
                            // For a non-constant style, the result is the same constructor call as
                            // the first branch, but with only the ParamMarker argument and no
                            // assignment.
                            result = env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(VisualBasicNameTable.m200856 ?? (VisualBasicNameTable.m200856 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200855, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                        }

                        return result;
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Turns a constant style into a button type in three ordered steps. TheConstValue is
        /// defined as GetConstValue of TheStyle and forced. Unless IsInteger accepts it, it is then
        /// replaced by VisualBasicNameTable.m200774. Finally, GetToolbarButtonTypeByStyle receives
        /// that value and Left. Each step reads the value the one before it wrote, so the order
        /// cannot change.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleVariables(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TheConstValue, env.lookupVariable(SymbolCatalog.GetConstValue).apply(env.lookupVariable(SymbolCatalog.TheStyle).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The head of IsInteger is compared with Globals.FALSE by reference. A FALSE head
            // swaps in m200774, and any other head keeps the current TheConstValue.
            env.setVariable(SymbolCatalog.TheConstValue, (object) env.lookupVariable(SymbolCatalog.IsInteger).apply(env.lookupVariable(SymbolCatalog.TheConstValue).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? VisualBasicNameTable.m200774 : env.lookupVariable(SymbolCatalog.TheConstValue)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.GetToolbarButtonTypeByStyle).apply(env.lookupVariable(SymbolCatalog.TheConstValue).crossCons(env.lookupVariable(SymbolCatalog.Left).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Branch for the third pattern. It makes eight setter calls and one error print, forcing
        /// each and dropping its value. It then returns NewMarker applied to ConstructorMarker on
        /// m200890 and an empty ParamMarker call. The print runs after the first four setters,
        /// RsSetPmeType, RsSetObjectName, RsSetPme and RsSetObjectType, and before the same four
        /// are called again with other constants.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFactSet(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each argument list is built once and cached in a VisualBasicNameTable field. Several
            // calls share m200870 and z1200877, and ExecuteConjunction shares them too.
            env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(VisualBasicNameTable.CachedNilList ?? (VisualBasicNameTable.CachedNilList = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.QuoteSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(VisualBasicNameTable.m200870 ?? (VisualBasicNameTable.m200870 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200845, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(VisualBasicNameTable.z1200889 ?? (VisualBasicNameTable.z1200889 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.m200880, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(VisualBasicNameTable.m200870 ?? (VisualBasicNameTable.m200870 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200845, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The message argument m200880 is the same constant that MatchEmptyBody requires
            // inside IdTag, which is the pattern that selected this branch.
            env.lookupVariable(SymbolCatalog.PrintErrorWithoutComments).apply(env.lookupVariable(SymbolCatalog.LogErrorBehaviorDifferent).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicNameTable.m200880).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(VisualBasicNameTable.m200876 ?? (VisualBasicNameTable.m200876 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.m200774, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(VisualBasicNameTable.z1200891 ?? (VisualBasicNameTable.z1200891 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.m200890, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Third pattern for ResolveRule. MatchTaggedExpression accepts IdTag with the single
        /// argument m200880. Its stream is interleaved with a label 2 promise that tests whether
        /// the whole expression is equalp to z1200883. Neither alternative binds anything, so
        /// success yields the incoming frame unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame matxt = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            x = this.MatchTaggedExpression(exp, cframe, env, globals);
            // The promise state holds exp, matxt, env and globals, in the order case 2 of call
            // unpacks them.
            return x.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, matxt, env, globals}));
        }
        
        
        /// <summary>
        /// Deferred alternative for label 2. It succeeds with the frame unchanged only when exp is
        /// equalp to z1200883.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExactSymbol(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VisualBasicNameTable.z1200883)))
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor test for IdTag; the arguments go on to MatchEmptyBody.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdTag))) != null)
            {
                return this.MatchEmptyBody(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts exactly one argument that is equalp to m200880. An empty list, a second
        /// argument, or a different value all fail. Success adds no bindings and returns cframe as
        /// it is.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(VisualBasicNameTable.m200880)));
            if (!tmpCond0)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Branch for the second pattern, with the same eight setters, print and final NewMarker as
        /// AssertFactSet. The differences are the constants: RsSetPme and the print both receive
        /// z1200859, and ConstructorMarker receives m200878. The last four setter calls match
        /// AssertFactSet's exactly.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteConjunction(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(VisualBasicNameTable.CachedNilList ?? (VisualBasicNameTable.CachedNilList = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.QuoteSymbol, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(VisualBasicNameTable.m200870 ?? (VisualBasicNameTable.m200870 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200845, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(VisualBasicNameTable.m200872 ?? (VisualBasicNameTable.m200872 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200859, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(VisualBasicNameTable.m200870 ?? (VisualBasicNameTable.m200870 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1200845, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // z1200859 is also the constant that MatchSecondEmpty requires, the pattern that
            // selected this branch.
            env.lookupVariable(SymbolCatalog.PrintErrorWithoutComments).apply(env.lookupVariable(SymbolCatalog.LogErrorBehaviorDifferent).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicNameTable.z1200859).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(VisualBasicNameTable.m200876 ?? (VisualBasicNameTable.m200876 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.m200774, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(VisualBasicNameTable.z1200877 ?? (VisualBasicNameTable.z1200877 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.z1198675, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(VisualBasicNameTable.z1200879 ?? (VisualBasicNameTable.z1200879 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicNameTable.m200878, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Second pattern for ResolveRule. It interleaves IdTag with the single argument z1200859
        /// and a label 1 promise that tests for the bare constant m200862, adding no bindings
        /// either way.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame matxt = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            x = this.MatchSecondTagged(exp, cframe, env, globals);
            return x.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, matxt, env, globals}));
        }
        
        
        /// <summary>
        /// Deferred alternative for label 1. It succeeds with the frame unchanged only when exp is
        /// equalp to m200862.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSymbol(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VisualBasicNameTable.m200862)))
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTagged(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor test for IdTag; the arguments go on to MatchSecondEmpty.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdTag))) != null)
            {
                return this.MatchSecondEmpty(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts exactly one argument that is equalp to z1200859 and returns cframe unchanged.
        /// Any other shape or value gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondEmpty(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(VisualBasicNameTable.z1200859)));
            if (!tmpCond0)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// First pattern for ResolveRule. It interleaves IdTag with the single argument m200848 and
        /// a label 0 promise that tests for the bare constant z1199169.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame matxt = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            x = this.MatchFirstTagged(exp, cframe, env, globals);
            return x.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, matxt, env, globals}));
        }
        
        
        /// <summary>
        /// Deferred alternative for label 0. It succeeds with the frame unchanged only when exp is
        /// equalp to z1199169.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSymbol(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(VisualBasicNameTable.z1199169)))
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTagged(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor test for IdTag; the arguments go on to MatchFirstEmpty.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdTag))) != null)
            {
                return this.MatchFirstEmpty(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts exactly one argument that is equalp to m200848 and returns cframe unchanged. Any
        /// other shape or value gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstEmpty(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmpCond0;
            tmpCond0 = ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(VisualBasicNameTable.m200848)));
            if (!tmpCond0)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    	
    	
        /// <summary>
        /// Dispatch target for the deferred steps created in this class. Each
        /// GenericInternalFunction or GenericPromise carries this instance, a label and a state
        /// array, and call maps the label back to a method. Labels 6, 5 and 3 are flatmap
        /// continuations that use arg. Labels 4, 2, 1 and 0 read only state, so the arg they
        /// receive is not used.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            switch (label)
            {
                case 6:
                    // arg is one element of the negated flag stream from EvaluateNot.
                    value = this.EvaluateIfTrue(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 5:
                    // arg is one result of the IsValidToolbarContainerControl call made in
                    // EvaluateIfTrue.
                    value = this.ReduceFalseCondition(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 4:
                    // Resumes the segment scan one cell past the saved match position, keeping the
                    // list start iseg and the frame matxt from before S1 was bound.
                    value = this.InterleaveSegmentMatches(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 3:
                    // arg is a frame produced by MatchGoalFunctor, cast to Frame, and state[0]
                    // holds the list after the matched element.
                    value = this.BindSegmentEntry((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 2:
                    // Cases 2, 1 and 0 rerun the bare-constant alternative of their pattern on the
                    // saved expression and frame.
                    value = this.MatchExactSymbol((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 1:
                    value = this.MatchSecondSymbol((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 0:
                    value = this.MatchFirstSymbol((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
            }
            return value;
    	}
    	

        
        /// <summary>
        /// Chooses which of the five bodies apply runs, 0 to 4. The constructor sets it, and
        /// getcopy copies it to a new instance.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to ClosureAtom as the captured environment. globals is not stored, because
        /// apply receives globals as a parameter on each call.
        /// </summary>
        public LogicClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the body that closureid selects. Each case first matches args into a frame; on
        /// success, the frame's head is adjoined to the captured env and the body's stream becomes
        /// the result. When the match fails, exp decides the outcome: the CallXOperator object
        /// gives theEmptyStream, any other SymbolAtom is returned as the result, and anything else
        /// throws OutOfTheLanguageException.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null; 
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; 
            switch (this.closureid)
            {
                // One argument, bound to XSymbol. This is the closure kind that ApplyRuleCheck
                // passes to MapSegment.
                case 3:
                    res = this.BindSingleVariable(args, this.env, globals);
                    if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _result = this.ProcessQueryBody(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
                    }
                    break;
                // One argument, bound to TypeSymbol, followed by the SegmentIncludes query.
                case 4:
                    res = this.MatchUnaryPattern(args, this.env, globals);
                    if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _result = this.ExecuteDeferredQuery(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
                    }
                    break;
                // Takes no arguments. Only an empty args list runs EvaluateNot; any argument sets
                // res to the empty stream, so the fallback below handles the call.
                case 2:
                    if ((args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        res = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        _result = this.EvaluateNot(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
                    }
                    else
                    {
                        res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // One argument, bound to TypeSymbol, followed by the membership test in
                // EvaluateAssertion.
                case 1:
                    res = this.BindSingleGoal(args, this.env, globals);
                    if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _result = this.EvaluateAssertion(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
                    }
                    break;
                // Two arguments, bound to TheStyle and Left, followed by the style classification
                // in EvaluateDefinition.
                case 0:
                    res = this.BindRuleHeadPair(args, this.env, globals);
                    if (res != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _result = this.EvaluateDefinition(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
                    }
                    break;
            }
            // res is compared with theEmptyStream by reference, so each matcher used above must
            // return that exact instance when it fails.
            if (res == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // This is also a reference comparison, so only the CallXOperator object itself
                // takes this branch.
                if ((object) exp == (object) SymbolCatalog.CallXOperator)
                {
                    _result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        _result = exp;
                    }
                    else
                    {
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return _result;
        }

        /// <summary>
        /// Creates a closure with the same closureid over a different environment. globals is
        /// passed as null, and the constructor does not read it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure(this.closureid, env, null);
        }
    }
}

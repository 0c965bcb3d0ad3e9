/*
 * Runs a declaration pass for a named type inside an interpreted runtime, keeping all working
 * state as named variables in the shared env. EvaluateBody2 builds qualified names from
 * CurrentPrefix, records an entry in DeclarationTable, declares the type and its member-name list
 * on TargetObject, and walks the member nodes with numbered ControlForm closures. Start and
 * DispatchForm handle one member expression: three matchers are tried in turn, and the first that
 * yields a binding frame chooses the handler. EvaluateAlternative and FinishAlternative then
 * clean, declare, report and register that member. CurrentPrefix and ChangedFlag are saved on
 * entry to EvaluateBody2 and restored before it returns. Truth tests throughout compare a head
 * against Globals.FALSE by reference, so any other value, including nil, counts as true.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
    [System.Serializable()]
    public partial class ControlForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Runs the type-declaration steps in a fixed order and returns the stream from restoring
        /// ChangedFlag. Each step that is not bound to a variable is run with forceAllSolutions and
        /// its result is dropped. The opening steps define the working values: QualifiedTypeName is
        /// CurrentPrefix, DotSeparator and TypeName joined by ConcatFunction. OriginalTypeName
        /// keeps the unprefixed name. EnumCounter starts at MinusOneValue. MemberList starts as
        /// ResultKey applied to no arguments. TypeDescriptor and QualifiedDescriptor come from the
        /// plain and qualified names. These values must be defined here, because later steps and
        /// the member closures read them by name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SavedChangedFlag, env.lookupVariable(SymbolCatalog.ChangedFlag)))).forceAllSolutions();
            // The caller's ChangedFlag was copied into SavedChangedFlag on the line above. It is
            // cleared here for this pass and put back by the return statement, so a nested run of
            // this body cannot leak its flag to the enclosing one.
            env.setVariable(SymbolCatalog.ChangedFlag, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.QualifiedTypeName, env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.CurrentPrefix).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.OriginalTypeName, env.lookupVariable(SymbolCatalog.TypeName)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.EnumCounter, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KnownSymbols.MinusOneValue))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.MemberList, env.lookupVariable(SymbolCatalog.ResultKey).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.TypeDescriptor, env.lookupVariable(SymbolCatalog.DescriptorFunction).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.QualifiedDescriptor, env.lookupVariable(SymbolCatalog.QualifierFunction).apply(env.lookupVariable(SymbolCatalog.QualifiedTypeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            // ApplyRuleBody runs before anything reads CurrentScope. The next statement asserts
            // the rule only when IsKnownFunction applied to CurrentScope returns exactly FALSE;
            // otherwise it evaluates to nil and nothing happens.
            ApplyRuleBody(env, globals).forceAllSolutions();
            ((((object)(env.lookupVariable(SymbolCatalog.IsKnownFunction).apply(env.lookupVariable(SymbolCatalog.CurrentScope).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? AssertRule(env, globals) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a, c;
            // This if/else builds c as the negation of EvaluateHasSolution: a non-FALSE head gives
            // c = FALSE, and a FALSE head gives c = TRUE. The following ternary calls
            // RegisterTypeFunction only when c is not FALSE. The type is therefore registered
            // under CurrentContext, with ModuleName, DotSeparator and CurrentPrefix joined as its
            // location, only when EvaluateHasSolution reports FALSE.
            if (((object)(EvaluateHasSolution(env, globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                a = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                c = a;
            }
            else
                c = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            ((((object)(c.getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.lookupVariable(SymbolCatalog.RegisterTypeFunction).apply(env.lookupVariable(SymbolCatalog.CurrentContext).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.CurrentPrefix).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SourceEntry, env.lookupVariable(SymbolCatalog.LookupFunction).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SourceMethod, env.lookupVariable(SymbolCatalog.SourceObject)).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.CurrentContext).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.QueryResult, EvaluateQuery(env, globals)))).forceAllSolutions();
            // Prepends one entry to DeclarationTable through ConsFunction. The entry is
            // MakeEntryFunction applied to TypeName and a ResultKey record built from
            // QualifiedTypeName, QueryResult and SourceEntry. Both of those were defined just
            // above, so this line must stay after them. Because the old table becomes the tail, a
            // repeated TypeName adds a second entry instead of replacing the first.
            env.setVariable(SymbolCatalog.DeclarationTable, env.lookupVariable(SymbolCatalog.ConsFunction).apply(env.lookupVariable(SymbolCatalog.MakeEntryFunction).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.QualifiedTypeName).crossCons(env.lookupVariable(SymbolCatalog.QueryResult).crossCons(env.lookupVariable(SymbolCatalog.SourceEntry).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolCatalog.DeclarationTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.InitialEnumValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KnownSymbols.ZeroValue))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.MemberNames, env.lookupVariable(SymbolCatalog.FilterFunction).apply(env.lookupVariable(SymbolCatalog.MapFunction).apply(new ControlForm(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberNodes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            // MemberNames was built on the line above by mapping closure 4 over MemberNodes and
            // filtering the result with FilterFunction. Here closure 5 is mapped over those names
            // only for its effects, and the mapped list is discarded.
            env.lookupVariable(SymbolCatalog.MapFunction).apply(new ControlForm(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberNames).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            // Declares the type on TargetObject through AddDeclarationMethod, with TypeName, a
            // list and CurrentContext. crossAppend splices MemberNames, so the list is
            // EnumLowerKeyword followed by each member name as its own element rather than one
            // nested list.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddDeclarationMethod, env.lookupVariable(SymbolCatalog.TargetObject)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.ListFunction).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.EnumLowerKeyword)).crossCons(env.lookupVariable(SymbolCatalog.MemberNames).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentContext).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.MemberTable, env.lookupVariable(SymbolCatalog.CreateTableFunction).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            // MemberTable was created empty on the line above. Closure 6 is now mapped over the
            // raw MemberNodes, not the filtered MemberNames, so it sees every node.
            env.lookupVariable(SymbolCatalog.MapFunction).apply(new ControlForm(6, env, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberNodes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;
            // g is the negation of IsSatisfiable, built the same way as c above. On the next line,
            // a non-FALSE IsSatisfiable makes g FALSE and selects DefaultTypeFunction; a FALSE
            // result selects AlternateTypeFunction. Either way, TypeObject is defined before the
            // declaration below uses it.
            if (((object)(IsSatisfiable(env, globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                a = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                g = a;
            }
            else
                g = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.TypeObject, (((object)(g.getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.DefaultTypeFunction).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals) : env.lookupVariable(SymbolCatalog.AlternateTypeFunction).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            // Declares the type itself through DeclareMethod with five arguments: name,
            // descriptor, context, a literal FALSE and TypeObject. EvaluateAlternative uses the
            // same argument shape for each member, with MemberName in place of TypeName.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.DeclareMethod, env.lookupVariable(SymbolCatalog.TargetObject)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.TypeDescriptor).crossCons(env.lookupVariable(SymbolCatalog.CurrentContext).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolCatalog.TypeObject).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SavedPrefix, env.lookupVariable(SymbolCatalog.CurrentPrefix)))).forceAllSolutions();
            env.setVariable(SymbolCatalog.CurrentPrefix, env.lookupVariable(SymbolCatalog.QualifiedTypeName)).forceAllSolutions();
            ((((object)(env.lookupVariable(SymbolCatalog.ProcessMembersFlag).getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : EvaluateAlternatives(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.AppendMemberFunction, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ControlForm(7, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.DeclareMemberFunction, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ControlForm(8, env, globals)))))).forceAllSolutions();
            // AppendMemberFunction (closure 7) and DeclareMemberFunction (closure 8) are bound in
            // env just above. Closure 9, which ForEachFunction runs over every member node, is
            // built over this same env, so those names can be looked up during this pass.
            env.lookupVariable(SymbolCatalog.ForEachFunction).apply(new ControlForm(9, env, globals).crossCons(env.lookupVariable(SymbolCatalog.MemberNodes).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            // Puts back the prefix saved before the member pass, so statements after this body see
            // the enclosing qualified name again.
            env.setVariable(SymbolCatalog.CurrentPrefix, env.lookupVariable(SymbolCatalog.SavedPrefix)).forceAllSolutions();
            // Copies CurrentResult into LastResult as the last effect before the flag is restored.
            env.setVariable(SymbolCatalog.LastResult, env.lookupVariable(SymbolCatalog.CurrentResult)).forceAllSolutions();
            // Restores the caller's ChangedFlag, undoing the clearing at the start, and returns
            // the stream from that assignment as the method's result.
            return env.setVariable(SymbolCatalog.ChangedFlag, env.lookupVariable(SymbolCatalog.SavedChangedFlag));
        }
        /// <summary>
        /// Matches a one-element list and binds its only element to Expression in a fresh frame.
        /// The condition holds only when exp is not nil and its cdr is nil. For example, a list
        /// holding one item x gives a frame with Expression = x. An empty list, or a list of two or
        /// more items, gives theEmptyStream, which callers read as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if (!(((object)(exp) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (((object)(exp.cdr) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                // The frame starts from PairFrame.nil, so this single binding is the whole result.
                // It is returned as the Flowable itself.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(a));
            }
            else {
                // theEmptyStream is the no-match signal; DispatchForm compares results against it
                // by reference in the same way.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sets CurrentMember to EmptyString before dispatching. EvaluateAlternative later assigns
        /// this variable with setVariable instead of defining it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Start(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.CurrentMember, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(KnownSymbols.EmptyString))))).forceAllSolutions();
            // The result of whichever branch DispatchForm takes becomes Start's result.
            return DispatchForm(env, globals);
        }
        /// <summary>
        /// Tries three matchers on the head of Expression, in the order EvaluateArguments,
        /// ProcessNegatedForm, ProcessSequenceForm. Each matcher gets an empty starting frame. The
        /// first whose result is not theEmptyStream wins: the frame at its head is adjoined to env,
        /// and its handler runs in that extended env. Swapping the order changes which handler wins
        /// when more than one pattern fits. When none match, the result is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Expression stream is used, so any further values in that stream
            // are ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(SymbolCatalog.Expression).getHead()));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            // b keeps the matcher's stream, so that on success its head can be read as the Frame
            // holding the pattern's bindings.
            bool d = ((((object)(b = EvaluateArguments(a, c, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))));
            if (!(d)) {
                // env is rebound to the extended environment, so EvaluateNegation2 sees the names
                // the matcher bound alongside the existing ones.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(b.getHead())))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateNegation2(env, globals)));
            }
            else {
                // Reached only when EvaluateArguments found no match. The same empty frame c is
                // passed again, so bindings from a failed attempt cannot carry over.
                d = ((((object)(b = ProcessNegatedForm(a, c, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))));
                if (!(d)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(b.getHead())))));
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateConditionalBranch(env, globals)));
                }
                else {
                    // Third and last pattern. On a match, the member handler EvaluateAlternative
                    // runs with the bound names, including MemberName, visible in env.
                    d = ((((object)(b = ProcessSequenceForm(a, c, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))));
                    if (!(d)) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(b.getHead())))));
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateAlternative(env, globals)));
                    }
                    else {
                        b = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    }
                }
            }
        }
        /// <summary>
        /// Handles one member: it records MemberName as CurrentMember and derives CleanMemberName.
        /// Two gated steps may run: EvaluateBody, and FinishAlternative, which updates the member
        /// list and counter. It then always declares the member through DeclareMemberFunction,
        /// reports it with its prefixed name, and declares it on TargetObject. The result of that
        /// final declaration is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Overwrites the CurrentMember binding that Start set to EmptyString. The line after
            // defines CleanMemberName: MemberName is split on UnderscoreSeparator, the parts are
            // joined with UnderscoreChar, and the result is trimmed.
            env.setVariable(SymbolCatalog.CurrentMember, env.lookupVariable(SymbolCatalog.MemberName)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.CleanMemberName, env.lookupVariable(SymbolCatalog.TrimFunction).apply(env.lookupVariable(SymbolCatalog.JoinFunction).apply(env.lookupVariable(SymbolCatalog.SplitFunction).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.UnderscoreSeparator)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.UnderscoreChar)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a, b;
            // b is true only when IsReservedFunction accepts MemberName and ProcessMembersFlag is
            // FALSE. In every other case b is FALSE, so EvaluateBody, in the statement after this
            // block, runs only for reserved names when member processing is off.
            if (((object)(env.lookupVariable(SymbolCatalog.IsReservedFunction).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                if (((object)(env.lookupVariable(SymbolCatalog.ProcessMembersFlag).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                    a = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                    b = a;
                }
                else
                    b = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            }
            else
                b = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            ((((object)(b.getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : EvaluateBody(env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;
            // d is true when EqualsFunction finds CleanMemberName different from MemberName, that
            // is, when splitting, rejoining and trimming changed the name.
            if (((object)(env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.CleanMemberName).crossCons(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                a = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                d = a;
            }
            else
                d = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
            // e combines d with a FALSE ProcessMembersFlag. FinishAlternative therefore runs only
            // when the cleaned name differs from the original and member processing is off;
            // otherwise the ternary yields nil.
            if (((object)(d.getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                if (((object)(env.lookupVariable(SymbolCatalog.ProcessMembersFlag).getHead())) != ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                    a = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                    e = a;
                }
                else
                    e = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            }
            else
                e = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            ((((object)(e.getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : FinishAlternative(env, globals)).forceAllSolutions();
            // Runs for every member whatever the two gates decided. DeclareMemberFunction is the
            // closure that EvaluateBody2 binds in env.
            env.lookupVariable(SymbolCatalog.DeclareMemberFunction).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            // Reports through ReportFunction with three arguments: ReportKind, the member name
            // joined to CurrentPrefix with DotSeparator, and ReportMessage. CurrentPrefix is the
            // qualified type name while EvaluateBody2's member pass runs.
            env.lookupVariable(SymbolCatalog.ReportFunction).apply(env.lookupVariable(SymbolCatalog.ReportKind).crossCons(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.CurrentPrefix).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolCatalog.ReportMessage).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
            // Uses the same argument shape as the type-level DeclareMethod call in EvaluateBody2,
            // but with MemberName. It relies on TypeDescriptor, CurrentContext and TypeObject
            // already being bound in env.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.DeclareMethod, env.lookupVariable(SymbolCatalog.TargetObject)).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(env.lookupVariable(SymbolCatalog.TypeDescriptor).crossCons(env.lookupVariable(SymbolCatalog.CurrentContext).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolCatalog.TypeObject).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }
        /// <summary>
        /// Defines MemberFullName from the cleaned member name, recomputed with the same split,
        /// join and trim as CleanMemberName. The name is prefixed with CurrentPrefix when
        /// UsePrefixFlag is not FALSE, and with the bare TypeName when it is FALSE. It then
        /// advances EnumCounter, appends to MemberList, and returns the result of
        /// RegisterMemberFunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.MemberFullName, env.lookupVariable(SymbolCatalog.ConcatFunction).apply(((((object)(env.lookupVariable(SymbolCatalog.UsePrefixFlag).getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(SymbolCatalog.TypeName) : env.lookupVariable(SymbolCatalog.CurrentPrefix)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.TrimFunction).apply(env.lookupVariable(SymbolCatalog.JoinFunction).apply(env.lookupVariable(SymbolCatalog.SplitFunction).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.UnderscoreSeparator)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.UnderscoreChar)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
            // EnumCounter takes whatever NextEnumValue holds in env at this moment; nothing here
            // increments it. If NextEnumValue has not changed since the last call, two members
            // register with the same counter.
            env.setVariable(SymbolCatalog.EnumCounter, env.lookupVariable(SymbolCatalog.NextEnumValue)).forceAllSolutions();
            // MemberList is replaced by AppendMemberFunction's result for MemberName paired with a
            // ResultKey record of MemberFullName. The registration below reads the updated list,
            // so this order must be kept.
            env.setVariable(SymbolCatalog.MemberList, env.lookupVariable(SymbolCatalog.AppendMemberFunction).apply(env.lookupVariable(SymbolCatalog.MemberName).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.MemberFullName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
            // Registers the member under CurrentPrefix plus DotSeparator plus the raw MemberName,
            // not the cleaned one. The elements of MemberList are spliced as separate arguments to
            // LengthFunction, and again after EnumCounter as trailing arguments. For example, a
            // two-element list gives Length two arguments, and the call receives the name, the
            // length, the counter and both elements.
            return env.lookupVariable(SymbolCatalog.RegisterMemberFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.CurrentPrefix).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.MemberName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolCatalog.LengthFunction).apply(env.lookupVariable(SymbolCatalog.MemberList).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable(SymbolCatalog.EnumCounter).crossCons(env.lookupVariable(SymbolCatalog.MemberList).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
        }
    }
}

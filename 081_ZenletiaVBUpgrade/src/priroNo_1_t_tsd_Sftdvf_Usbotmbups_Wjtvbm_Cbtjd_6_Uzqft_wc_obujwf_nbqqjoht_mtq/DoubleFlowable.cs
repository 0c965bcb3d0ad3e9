/*
 * Implements four closure bodies of a rule language that produce forms for native declarations;
 * the integer id fixed at construction picks the body. apply dispatches on closureid. Ids 3 and 2
 * first match the argument list by its length into a frame of named bindings, then run a builder
 * in the closure's environment extended with that frame. Ids 1 and 0 accept only an empty argument
 * list and compute a name prefix from a project name. When matching fails, apply falls back to
 * returning the empty stream or the expression, or it throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    using System;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Forms;
    using Timer = System.Timers.Timer;
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid, so one type serves four rule bodies.
    /// getcopy keeps the id while rebinding the environment.
    /// </summary>
    [global::System.Serializable()]
    public class DoubleFlowable : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches the argument list for id 3 by length only. Exactly four elements bind, in order,
        /// to RefExpressionAtom, HandleNameAtom, IntptrNameAtom and IntptrInitValueAtom. Any other
        /// length yields KStream.theEmptyStream, which apply reads as no match. The elements'
        /// shapes are not checked, and env and globals are not read.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllocHandleArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For example, a list (r h p v) binds r, h, p and v. A three- or five-element list
            // returns the empty stream without making any binding.
            if ((exp.Length() == 4)) {
                // Each addBinding result is assigned back to frame, so the returned frame is what
                // the chain of calls produced. The cdr step then moves to the next element before
                // the next binding.
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefExpressionAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrNameAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrInitValueAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame goes back as a Flowable. apply takes its head and adjoins it to the
                // closure environment before calling BuildAllocHandle.
                return frame;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds two definition forms from the four bindings made by MatchAllocHandleArguments. It
        /// passes them as a two-element list to the pre-statements function and returns that call's
        /// result. The first form defines the handle name with the constructed gc-handle type. Its
        /// initialiser calls the alloc member of the gc-handle id with two arguments: the arrow-res
        /// form of the reference expression, and the pinned member of the gc-handle type. The
        /// second form defines the intptr name with the constructed IntPtr type and the bound
        /// initial value. Every operator is looked up in env, so env must already hold the four
        /// bindings.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAllocHandle(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The pre-statements operation is fetched from the statements-control variable through
            // MUtils.the_sexecuting here, but it is applied only in the last statement.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable addPreStats = global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPreStatsAtom, env.lookupVariable(Symbols.StatementsControlAtom));
            // Each one-element argument list is built on first use and stored in a static
            // NativeDeclarationAtoms slot. The ternary assigns the slot only while it is null, so
            // later calls reuse that same Compound instance rather than allocating a new one.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound gcHandleTypeNameArgs = ((object)NativeDeclarationAtoms.CompoundSlot24 != null) ? NativeDeclarationAtoms.CompoundSlot24 : (NativeDeclarationAtoms.CompoundSlot24 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.GcHandleTypeNameAtom)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // The same gcHandleTypeNameArgs list feeds both the constructor operator and the id
            // operator. The first gives the declared type, the second gives the expression whose
            // alloc member is called.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructedHandle = env.lookupVariable(Symbols.ConstructorAtom).apply(gcHandleTypeNameArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable gcHandleId = env.lookupVariable(Symbols.IdAtom).apply(gcHandleTypeNameArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound allocArgs = ((object)NativeDeclarationAtoms.CompoundSlot23 != null) ? NativeDeclarationAtoms.CompoundSlot23 : (NativeDeclarationAtoms.CompoundSlot23 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.AllocAtom)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Dot is applied to the two-element list (gcHandleId id-of-alloc) to give a
            // member-access form. crossCons builds the list from its tail, with Compound.nil as
            // the terminator.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable allocMember = env.lookupVariable(Symbols.DotAtom).apply(gcHandleId.crossCons(env.lookupVariable(Symbols.IdAtom).apply(allocArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // The reference expression bound from the first matched argument is wrapped with the
            // arrow-res operator before it becomes the call's first argument.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable refArgument = env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.RefExpressionAtom).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound gcHandleTypeArgs = ((object)NativeDeclarationAtoms.CompoundSlot22 != null) ? NativeDeclarationAtoms.CompoundSlot22 : (NativeDeclarationAtoms.CompoundSlot22 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.GcHandleTypeAtom)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable gcHandleTypeId = env.lookupVariable(Symbols.IdAtom).apply(gcHandleTypeArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pinnedArgs = ((object)NativeDeclarationAtoms.CompoundSlot21 != null) ? NativeDeclarationAtoms.CompoundSlot21 : (NativeDeclarationAtoms.CompoundSlot21 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.PinnedAtom)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Same dot construction as allocMember, using the gc-handle type id and the pinned
            // atom instead.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable pinnedMember = env.lookupVariable(Symbols.DotAtom).apply(gcHandleTypeId.crossCons(env.lookupVariable(Symbols.IdAtom).apply(pinnedArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // Funcall receives (allocMember refArgument pinnedMember): the callee first, then the
            // two arguments in this order.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable allocCall = env.lookupVariable(Symbols.FuncallAtom).apply(allocMember.crossCons(refArgument.crossCons(pinnedMember.crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // Def receives (name type initialiser). The name is the value bound to HandleNameAtom,
            // the type is constructedHandle and the initialiser is allocCall.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable handleDefinition = env.lookupVariable(Symbols.DefAtom).apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(constructedHandle.crossCons(allocCall.crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intPtrTypeArgs = ((object)NativeDeclarationAtoms.CompoundSlot20 != null) ? NativeDeclarationAtoms.CompoundSlot20 : (NativeDeclarationAtoms.CompoundSlot20 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.IntPtrTypeAtom)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Same def shape for the second form, except that the initialiser is the fourth
            // matched argument taken unchanged.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable intPtrDefinition = env.lookupVariable(Symbols.DefAtom).apply(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(env.lookupVariable(Symbols.ConstructorAtom).apply(intPtrTypeArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.IntptrInitValueAtom).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // The list passed on is the handle definition followed by the intptr definition.
            return addPreStats.apply(handleDefinition.crossCons(intPtrDefinition.crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Matches the argument list for id 2. Exactly two elements bind to HandleNameAtom and
        /// IntptrNameAtom in order, and any other length gives the empty stream. So (h p) matches,
        /// while (h) or (h p q) does not.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreeHandleArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrNameAtom, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Fetches the use-rule operation from the selective rules manager via
        /// MUtils.the_sexecuting. It applies it to the four-element list (StatementAtom
        /// FreeHandleLabelAtom handle-name intptr-name) and returns that result unchanged. Both
        /// names come from the frame matched by MatchFreeHandleArguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFreeHandle(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.UseRuleAtom, env.lookupVariable(Symbols.SelectiveRulesManagerAtom)).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.StatementAtom)).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.FreeHandleLabelAtom)).crossCons(env.lookupVariable(Symbols.HandleNameAtom).crossCons(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Defines PrjNameAtom in env as the solution project name derived from the current
        /// project, then compares that name with PInvokeAtom. The definition's result is forced
        /// with forceAllSolutions before the next statement reads PrjNameAtom.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSolutionPrefix(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.PrjNameAtom, env.lookupVariable(Symbols.QualaraProjectInfoGetSolutionPrjNameAtom).apply(env.lookupVariable(Symbols.GetProjectAtom).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // The append branch runs only when the head of the equality result is the
            // Globals.FALSE object itself; any other head gives EmptyStringAtom. So a name equal
            // to PInvokeAtom yields EmptyStringAtom, and any other name yields that name followed
            // by the dot atom.
            return ((object)env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.PrjNameAtom).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.PInvokeAtom)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.PrjNameAtom).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.DotAtom)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : NativeDeclarationAtoms.EmptyStringAtom;
        }

        /// <summary>
        /// Computes the PInvoke prefix from the native-declarations project name, stored under
        /// PrjNameAtom and forced as in GetSolutionPrefix. No project argument is passed here: the
        /// name operator is applied to an empty list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetPInvokePrefix(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.PrjNameAtom, env.lookupVariable(Symbols.GetNativeDeclsPrjNameAtom).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // If the name differs from EmptyStringAtom, that is if the equality head is exactly
            // Globals.FALSE, the result is the name followed by PInvokePrefixAtom. Any other head,
            // including a non-boolean one, returns PInvokePrefixAtom on its own.
            return ((object)env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.PrjNameAtom).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.EmptyStringAtom)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.PrjNameAtom).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(NativeDeclarationAtoms.PInvokePrefixAtom)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : NativeDeclarationAtoms.PInvokePrefixAtom;
        }

        /// <summary>
        /// Selects which body apply runs: 3 for the alloc rule, 2 for the free rule, 1 for the
        /// solution prefix and 0 for the PInvoke prefix. Any other value matches no case.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept. globals is not stored, which is why getcopy can pass null for
        /// it.
        /// </summary>
        public DoubleFlowable(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the body chosen by closureid. frame records the match result: the empty-stream
        /// instance means no match, and anything else is bindings to adjoin. result stays null
        /// unless a body or the fallback sets it, and frame stays null for an unknown id. So an id
        /// outside 0 to 3 skips the fallback and returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (this.closureid) {
            case 3:
                frame = this.MatchAllocHandleArguments(args, this.env, globals);
                // A failed match is detected by reference comparison with the shared empty-stream
                // instance. The builder runs only when the match succeeded.
                if (((object)frame != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The frame's head is adjoined to the closure's captured environment, not to a
                    // caller environment. The builder therefore sees the captured bindings plus
                    // the matched ones.
                    result = this.BuildAllocHandle(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)frame.getHead()))), globals);
                }
                break;
            case 2:
                frame = this.MatchFreeHandleArguments(args, this.env, globals);
                if (((object)frame != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = this.BuildFreeHandle(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)frame.getHead()))), globals);
                }
                break;
            case 1:
                // Ids 1 and 0 take no arguments. Only the Compound.nil instance itself counts as
                // empty; any other list is treated as a failed match.
                if (((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // An empty PairFrame is adjoined, so the body runs in an environment that adds
                    // no bindings of its own.
                    frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.GetSolutionPrefix(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)frame.getHead()))), globals);
                }
                else {
                    frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                if (((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = this.GetPInvokePrefix(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)frame.getHead()))), globals);
                }
                else {
                    frame = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // Fallback when matching failed. If exp is the CallXOperatorAtom instance, the closure
            // answers with the empty stream. If exp is any symbol, it is returned as the value.
            // Anything else raises OutOfTheLanguageException carrying exp.
            if (((object)frame == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((object)exp == (object)Symbols.CallXOperatorAtom)) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a closure with the same id bound to the given environment. globals is null
        /// because the constructor ignores it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new DoubleFlowable(this.closureid, env, null);
        }
    }
}

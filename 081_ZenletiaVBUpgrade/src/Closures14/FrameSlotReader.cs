/*
 * Two closure classes, each holding an integer closureid, let one class serve up to four
 * one-argument behaviours. When a closure is applied, its apply method uses closureid to pick a
 * matching BindArgumentN/MapCaseN pair. BindArgumentN accepts only a one-element argument list and
 * binds its element to WellKnownSymbols.ArgumentSymbol in a new frame. MapCaseN then runs in the
 * closure's environment extended by that frame. Most cases pass a cached one-element list holding
 * a close-reason value to the procedure bound to MapToProcedure; some QuadrantReader cases instead
 * apply the_sexecuting to a two-element printer list. If binding fails, apply either yields the
 * empty stream, returns exp when it is a symbol, or throws.
 */
using System;

namespace Zenletia.VBUpgrade.Closures14
{
    /// <summary>
    /// FrameSlotReader's four cases all call the MapToProcedure procedure. Cases 0 and 3 behave the
    /// same: each first emits a warning, then passes the user-closing reason. Case 1 passes the
    /// MDI-form-closing reason and case 2 passes the form-owner-closing reason.
    /// </summary>
    [Serializable()]
    public class FrameSlotReader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns a Flowable rather than a Frame so that one return type covers both outcomes: a
        /// frame on success or KStream.theEmptyStream on failure. The exp, env and globals
        /// parameters are taken, but only exp is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the shared empty PairFrame. addBinding's result is assigned back, so the
            // method never relies on nil being changed in place.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp has exactly one element. For args (a), exp is not nil
            // and exp.cdr is nil, so a is bound. For () the first test fails. For (a b) exp.cdr is
            // not nil, so the second test fails. Both failures fall through to the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The single argument, exp.car, is bound under ArgumentSymbol. The MapCase body
                // does not read that binding itself, but the procedures it looks up run in the
                // extended environment.
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // theEmptyStream is the failure signal: apply compares against it by reference to
                // decide whether to run the body or take the fallback path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// env here is already the closure environment adjoined with the argument frame, so the
        /// procedures are looked up there. The result of MapToProcedure is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The warning procedure is applied to a four-element list: the value bound to
            // WarningIdSymbol followed by UpgradeMarker.EmptyText three times. forceAllSolutions
            // makes the call run completely before the map call on the next line, and its result
            // is discarded.
            env.lookupVariable(WellKnownSymbols.EmitWarningProcedure).apply(env.lookupVariable(WellKnownSymbols.WarningIdSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // UpgradeMarker.PendingCompound039 is created on the first call and reused afterwards.
            // MapCase0 reads and fills the same field, so whichever case runs first builds the
            // list that both share.
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound039 != null ? UpgradeMarker.PendingCompound039 : UpgradeMarker.PendingCompound039 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonUserClosing, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Works exactly like BindArgument3: one-element lists bind ArgumentSymbol, and every other
        /// list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Unlike cases 0 and 3, this case emits no warning. It passes straight to the map call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list (CloseReasonFormOwnerClosing) is cached in PendingCompound037. The null
            // check means the list is built only the first time this method finds the field empty.
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound037 != null ? UpgradeMarker.PendingCompound037 : UpgradeMarker.PendingCompound037 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonFormOwnerClosing, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same single-argument binding rule as the other BindArgument methods: exactly one element
        /// or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Case 1 maps to the MDI-form-closing reason, with no warning step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is cached in PendingCompound038. The numbering of these cached fields does
            // not follow the case numbers: case 1 uses 038 and case 2 uses 037.
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound038 != null ? UpgradeMarker.PendingCompound038 : UpgradeMarker.PendingCompound038 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonMdiFormClosing, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Case 0 binder: same exactly-one-argument test and ArgumentSymbol binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Line for line the same as MapCase3: it emits the warning, then maps the user-closing
        /// reason using the shared PendingCompound039 list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drains the warning result, so the warning's effects happen even
            // though nothing downstream consumes its stream.
            env.lookupVariable(WellKnownSymbols.EmitWarningProcedure).apply(env.lookupVariable(WellKnownSymbols.WarningIdSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.EmptyText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound039 != null ? UpgradeMarker.PendingCompound039 : UpgradeMarker.PendingCompound039 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonUserClosing, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Selects the case in apply. Only the values 0 to 3 reach a case. Any other value skips
        /// the switch, so apply returns null without binding or throwing.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. env goes to the base constructor, and apply and
        /// getcopy later use the inherited env member.
        /// </summary>
        public FrameSlotReader(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the argument list matched by the binder. exp is returned or inspected only when
        /// binding fails. The switch reassigns frame from null, and that value decides whether the
        /// fallback block below runs.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // Each case binds first and runs its body only on success. This ordering lets the
            // fallback below tell a failed bind (the empty stream) apart from an unknown closureid
            // (frame still null).
            switch (closureid)
            {
                case 3:
                    frame = BindArgument3(args, env, globals);
                    // On success, frame.getHead() is cast to Frame and adjoined to the closure's
                    // env. The matching MapCase then sees that extended environment.
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase3(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 2:
                    frame = BindArgument2(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase2(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 1:
                    frame = BindArgument1(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase1(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 0:
                    frame = BindArgument0(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase0(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
            }
            {
                // Only a failed bind reaches this block. A null frame from an unmatched closureid
                // does not equal theEmptyStream, so it skips the block and returns null.
                if ((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The NoMatchSymbol test comes first, so that exact object turns a failed bind
                    // into the empty stream even if it would also pass the SymbolAtom test.
                    if ((object)exp == (object)WellKnownSymbols.NoMatchSymbol)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        // Any other symbol passed as exp is returned unchanged as the result of a
                        // call that did not match.
                        ret = exp;
                    }
                    else
                    {
                        // When exp is neither NoMatchSymbol nor a symbol, a failed bind raises
                        // OutOfTheLanguageException carrying exp.
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Holds either the chosen MapCase result, the fallback value, or null for an unmatched
            // closureid.
            return ret;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid and takes the new environment. It passes null for globals,
            // which the constructor ignores.
            return new FrameSlotReader(this.closureid, env, null);
        }
    }
    /// <summary>
    /// QuadrantReader uses the same dispatch as FrameSlotReader with different bodies. Cases 3 and
    /// 2 map the Windows-shutdown and task-manager-closing reasons. Cases 1 and 0 apply
    /// the_sexecuting to a printer helper paired with a user or tabloid value.
    /// </summary>
    [Serializable()]
    public class QuadrantReader : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Same one-element binding rule as FrameSlotReader's binders: args (a) binds a to
        /// ArgumentSymbol, and () or (a b) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// No warning step is taken. The cached list (CloseReasonWindowsShutDown) lives in
        /// PendingCompound040.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound040 != null ? UpgradeMarker.PendingCompound040 : UpgradeMarker.PendingCompound040 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonWindowsShutDown, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Maps the task-manager-closing reason, cached in PendingCompound041 after the first call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.MapToProcedure).apply(((object)UpgradeMarker.PendingCompound041 != null ? UpgradeMarker.PendingCompound041 : UpgradeMarker.PendingCompound041 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CloseReasonTaskManagerClosing, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls MUtils.the_sexecuting with ExecutingSymbol and the value bound to
        /// CurrentContextSymbol in the extended env, then applies the result to a two-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is (PrinterHelper PrinterPrpsUser), built from two nested Compounds ending
            // in nil and cached in PendingCompound042.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingSymbol, env.lookupVariable(WellKnownSymbols.CurrentContextSymbol)).apply(((object)UpgradeMarker.PendingCompound042 != null ? UpgradeMarker.PendingCompound042 : UpgradeMarker.PendingCompound042 = new Kablok.Runtime .parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsUser, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MapCase1, but the list's second element is PrinterPrpsTabloid. It is
        /// cached separately in PendingCompound043, so the two cases never share a list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.ExecutingSymbol, env.lookupVariable(WellKnownSymbols.CurrentContextSymbol)).apply(((object)UpgradeMarker.PendingCompound043 != null ? UpgradeMarker.PendingCompound043 : UpgradeMarker.PendingCompound043 = new Kablok.Runtime .parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsTabloid, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Case selector for QuadrantReader. As in FrameSlotReader, values outside 0 to 3 make
        /// apply return null.
        /// </summary>
        public int closureid = 0;
        public QuadrantReader(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Same control flow as FrameSlotReader.apply. Bind by closureid, then run the case body in
        /// env extended with the new frame. On a failed bind, return the empty stream for
        /// NoMatchSymbol, return exp for other symbols, and throw for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid)
            {
                case 3:
                    frame = BindArgument3(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase3(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 2:
                    frame = BindArgument2(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase2(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 1:
                    frame = BindArgument1(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase1(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
                case 0:
                    frame = BindArgument0(args, env, globals);
                    if (!((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        ret = MapCase0(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    break;
            }
            {
                // Reached with frame equal to theEmptyStream only when the selected binder
                // rejected args; a null frame skips this block.
                if ((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object)exp == (object)WellKnownSymbols.NoMatchSymbol)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds a fresh QuadrantReader for the given environment and keeps the same closureid, so
        /// the copy dispatches to the same case.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QuadrantReader(this.closureid, env, null);
        }
    }
}

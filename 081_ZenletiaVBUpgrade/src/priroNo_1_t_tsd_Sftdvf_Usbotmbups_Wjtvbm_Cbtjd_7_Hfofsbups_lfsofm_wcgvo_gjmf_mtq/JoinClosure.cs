/*
 * Matches a call's argument list against one of four fixed shapes, chosen by closureid, and
 * rewrites it into a new call expression built from marker functions looked up in the environment.
 * Each shape has a binder that walks the arguments and returns either a frame of keyword bindings
 * or theEmptyStream when the shape does not fit. When it gets a frame, apply adjoins it to the
 * closure's env and runs the matching builder, which reads the bindings back with lookupVariable.
 * Shapes that can split the arguments in more than one way yield several frames through
 * interleave, and under CallXOperatorKeyword each of them is rewritten through flatmap and call().
 * The function-name compounds the builders need are created on first use and kept in VbSymbolTable
 * fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
    /// <summary>
    /// closureid picks the argument shape: 3 is handle and position; 2 is handle, segment and
    /// buffer; 1 is handle, record number, buffer and up to two optional items; 0 is no arguments.
    /// </summary>
    [System.Serializable]
    public class JoinClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts exactly two arguments, binding the first to HandleKeyword and the second to
        /// PositionKeyword in a fresh frame; env and globals are not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.HandleKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.PositionKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            // Any other count, for example zero or three arguments, ends here, and apply then
            // falls through to its no-match handling.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds callMarker applied to (header parameters). The header is idMarker over the
        /// cutNamespace result for the cached (FALSE SeekFunction) compound, and the parameters are
        /// ParamMarker over the ResConverter forms of handle and position, in that order. env must
        /// already hold BuildPairFrame's frame, since both values are read with lookupVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound function;
            // Reuses the compound kept in the static field; the first call builds the two-item
            // list (FALSE SeekFunction) and stores it, so later calls from any JoinClosure get the
            // same instance.
            if (VbSymbolTable.PendingCompound15 != null) function = VbSymbolTable.PendingCompound15;
            else {
                function = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbSymbolTable.SeekFunction, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbSymbolTable.PendingCompound15 = function;
            }
            // The cutNamespace result is consed onto nil to form the one-item argument list that
            // idMarker is applied to.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable header = idMarker.apply(cutNamespace.apply(function, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // Each bound argument goes through ResConverter before it is placed in the parameter
            // list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable handle = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable position = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.PositionKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(handle.crossCons(position.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return callMarker.apply(header.crossCons(parameters.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the first argument to HandleKeyword and passes the rest to InterleaveRest, both as
        /// the scan position and as the start of the segment. Empty args return theEmptyStream. A
        /// single argument also ends empty, because InterleaveRest then has no item left to bind as
        /// the buffer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.HandleKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return InterleaveRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the arguments after the handle into a segment and a final item. RecNumberKeyword
        /// is bound to a SegmentAtom that starts at iseg, and its end moves with exp. The loop
        /// steps exp forward until FrameOfLastItem accepts it, which happens only when one item
        /// remains. Example: for arguments (h a b c), iseg is (a b c), and exp moves from (a b c)
        /// to (b c) to (c). At that point BufferKeyword is bound to c, and the segment's end is
        /// (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so a resumed scan starts from the frame without the RecNumberKeyword binding
            // and adds a segment of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame orig = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // s is bound once, before the loop; the loop then moves its end with setEnd instead of
            // binding a new segment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RecNumberKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((rs = FrameOfLastItem(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // On a match, the frame is interleaved with a GenericPromise for label 1,
                    // which call() turns into InterleaveRest on exp.cdr with iseg and the original
                    // frame. For (h a b c) that resumed scan starts at nil and yields
                    // theEmptyStream, so one frame results.
                    return rs.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, orig, env, globals }));
                }
                exp = exp.cdr;
                s.setEnd(exp);
            }
            // Reached when exp is or becomes nil; FrameOfLastItem then returns theEmptyStream.
            return FrameOfLastItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp has exactly one item, binding that item to BufferKeyword; nil or
        /// a longer list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameOfLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.BufferKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds assignMarker applied to (target call). The target is the converted buffer. The
        /// call is callMarker over an idMarker header for the cached (GetByteName) compound, with
        /// parameters formed from the converted handle followed by the converted segment. Unlike
        /// the other builders, this header skips cutNamespace, and the cached compound has no FALSE
        /// item. env must hold HandleKeyword, RecNumberKeyword and BufferKeyword, as bound by
        /// BuildFirstFrame and InterleaveRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignMarker = env.lookupVariable(PrintSymbols.AssignMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.BufferKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound function;
            // Same lazy caching as in EvaluateJoinPlan, using a separate static field.
            if (VbSymbolTable.PendingCompound16 != null) function = VbSymbolTable.PendingCompound16;
            else {
                function = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbSymbolTable.GetByteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbSymbolTable.PendingCompound16 = function;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable header = idMarker.apply(function, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable handle = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recNumber = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.RecNumberKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // The converted segment is joined on with crossAppend after the handle rather than
            // consed as one element, unlike the handle itself.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(handle.crossCons(recNumber.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = callMarker.apply(header.crossCons(parameters.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // The assignment wraps the whole call, so the result is one assignMarker expression
            // rather than a bare call.
            return assignMarker.apply(target.crossCons(call.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the first three arguments, in order, to HandleKeyword, RecNumberKeyword and
        /// BufferKeyword; if any of the three is missing, it returns theEmptyStream. Whatever
        /// follows goes to AppendAlternatives to try the optional dynamic-array and
        /// fixed-length-string items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.HandleKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RecNumberKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.BufferKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // With exactly three arguments, exp is nil here, and both optional predicates end up
            // FALSE.
            return AppendAlternatives(exp, cframe, env, globals);
        }

        /// <summary>
        /// For the fourth position, tries two branches: take exp.car as the DynamicArrayKeyword
        /// value with the flag TRUE, or leave it for later with the flag FALSE, and interleaves
        /// them. The flag is passed as the head of a new compound, so BindFirstSymbol binds it to
        /// DynamicArrayPredicate and forwards the remaining list. With no items left, only the
        /// FALSE branch is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                return BindFirstSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if (!((rs = AddSexpBinding(exp.car, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // AddSexpBinding always returns a frame, so this branch runs whenever exp is not
                // nil, and the cast of rs to Frame relies on that; the TRUE branch continues with
                // exp.cdr, while the FALSE branch keeps exp whole.
                return BindFirstSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindFirstSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else {
                return BindFirstSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds exp to DynamicArrayKeyword in the given frame and returns the extended frame; it
        /// never returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.DynamicArrayKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Binds the leading flag to DynamicArrayPredicate and continues with the rest; the callers
        /// here always pass a freshly built, non-nil compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.DynamicArrayPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return AppendPairAlternatives(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same branching as AppendAlternatives for the next position, using FixedLengthStrKeyword
        /// and its predicate. Example with (x) left after the buffer: the TRUE branch binds x as
        /// the string and leaves (TRUE), while the FALSE branch leaves (FALSE x), which
        /// BindLastItem rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendPairAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                return BindLastItem(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if (!((rs = AddSexpBindingAlt(exp.car, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return BindLastItem(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)rs, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindLastItem(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else {
                return BindLastItem(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds exp to FixedLengthStrKeyword and returns the extended frame; like AddSexpBinding,
        /// it never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBindingAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.FixedLengthStrKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Accepts only a one-item list, meaning the flag with no arguments left over, and binds it
        /// to FixedLengthStrPredicate; any leftover argument makes the branch fail. With (h r b x)
        /// there are two frames: x as the dynamic array with no string, or x as the string with no
        /// dynamic array. With (h r b x y), only x as the array and y as the string remains. Six or
        /// more arguments give no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.FixedLengthStrPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds callMarker over a header from the cached (FALSE FileGetFunction) compound. Its
        /// parameters are handle, buffer and record number, followed by the optional dynamic array
        /// and fixed-length string. This order differs from BindLeadingThree's input order, which
        /// takes the record number before the buffer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFilterExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound function;
            if (VbSymbolTable.PendingCompound17 != null) function = VbSymbolTable.PendingCompound17;
            else {
                function = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbSymbolTable.FileGetFunction, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbSymbolTable.PendingCompound17 = function;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable header = idMarker.apply(cutNamespace.apply(function, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable handle = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buffer = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.BufferKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recNumber = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.RecNumberKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // When the predicate's head is FALSE, nil is used because the item was not taken;
            // otherwise the bound item is converted with ResConverter. Both optional values are
            // joined with crossAppend, not crossCons.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dynamicArray = env.lookupVariable(PrintSymbols.DynamicArrayPredicate).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                : env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.DynamicArrayKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // Same choice for the fixed-length string, driven by FixedLengthStrPredicate as bound
            // by BindLastItem.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fixedLengthStr = env.lookupVariable(PrintSymbols.FixedLengthStrPredicate).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                : env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.FixedLengthStrKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(handle.crossCons(buffer.crossCons(recNumber.crossCons(dynamicArray.crossAppend(fixedLengthStr.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            return callMarker.apply(header.crossCons(parameters.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Builds callMarker over a header from the cached (FALSE FileCloseFunction) compound, with
        /// ParamMarker applied to nil as the parameters. It reads no argument bindings, so the
        /// empty frame that apply adjoins for closureid 0 is enough.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound function;
            if (VbSymbolTable.PendingCompound18 != null) function = VbSymbolTable.PendingCompound18;
            else {
                function = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbSymbolTable.FileCloseFunction, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                VbSymbolTable.PendingCompound18 = function;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable header = idMarker.apply(cutNamespace.apply(function, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            return callMarker.apply(header.crossCons(parameters.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Continuation entry for the GenericPromise and GenericInternalFunction objects created in
        /// this class; label picks the work, and state holds the values captured when they were
        /// made. Labels 0 and 2 receive a stream element whose head is a frame, adjoin it to the
        /// closure's env, and run BuildFilterExpression or BuildJoinExpression with state[0] as
        /// globals. Label 1 resumes InterleaveRest.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __rss=null;
            switch(label){
            case 2:
                // The adjoined environment is first written to the static
                // InternalFunction.addjoinresult, so that shared field holds the environment of
                // the latest frame handled here.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                __rss= BuildJoinExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 1:
                // state[0] is the exp where the match happened, so its cdr resumes one item later;
                // state[2] is the frame from before RecNumberKeyword was bound.
                __rss= InterleaveRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                __rss= BuildFilterExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return __rss;
        }

		/// <summary>
		/// Selects which argument shape apply matches; it is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid =0;
			

					/// <summary>
					/// globals is not stored; only env goes to the base constructor.
					/// </summary>
					public JoinClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { 
 closureid=cid;
 }
			/// <summary>
			/// Runs the binder chosen by closureid over args. When it yields a frame, apply adjoins
			/// that frame to env and runs the builder. For closureid 1 and 2, an exp equal to
			/// CallXOperatorKeyword sends every frame of the stream through flatmap and call(); any
			/// other exp uses only v.getHead(). rv stays null until a builder or the no-match
			/// handling sets it.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv=null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
				switch(closureid){
					
				// Exactly two arguments: handle and position.
				case 3:	v=BuildPairFrame(args, env, globals);
								if (!(v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
									rv=EvaluateJoinPlan(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead())), globals);
								}
								break;
				case 2:	v=BuildFirstFrame(args, env, globals);
								if (!(v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
									// For (h a b c) the first frame binds the handle h, the
									// segment starting at (a b c) and ending at (c), and the
									// buffer c.
									if (!(exp == PrintSymbols.CallXOperatorKeyword)) {
										rv=BuildJoinExpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead())), globals);
									}
									else rv= v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
								}
								break; 
				// Needs three to five arguments; a result under CallXOperatorKeyword can hold two
				// frames, as traced at BindLastItem.
				case 1:	v=BindLeadingThree(args, env, globals);
								if (!(v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
									if (!(exp == PrintSymbols.CallXOperatorKeyword)) {
										rv=BuildFilterExpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead())), globals);
									}
									else rv= v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
								}
								break;
				case 0:
								// Only empty args match; the builder runs in env adjoined with
								// PairFrame.nil's head, since it needs no bindings.
								if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
									v= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
									rv= BuildEmptyJoin(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead())), globals);
								}
								else v=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								break;
				}
							// No-match handling: under CallXOperatorKeyword the empty stream is
							// returned, a SymbolAtom exp is returned unchanged, and any other exp
							// raises OutOfTheLanguageException.
							if (v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
								if (exp == PrintSymbols.CallXOperatorKeyword) {
									rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
								else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
									rv = exp;
								}
								else {
									throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
							}
							return rv;
						}
				
			/// <summary>
			/// Returns a new closure with the same closureid, bound to the given env; null is
			/// passed for globals, which the constructor does not use.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
				return new JoinClosure(closureid, env, null);
			}

		
    }
}

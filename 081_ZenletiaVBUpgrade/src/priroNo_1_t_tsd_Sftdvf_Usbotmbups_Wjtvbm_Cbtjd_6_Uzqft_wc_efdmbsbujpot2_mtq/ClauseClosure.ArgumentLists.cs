/*
 * Holds pattern checks and setup steps used by the clause closure. Three match pairs each pass an
 * expression through a functor check and then accept only a one-element argument list equal to a
 * fixed literal. On success they return the incoming frame; on failure they return the empty
 * stream. AssertSpecialRules records five dotted property names and registers five global
 * variables, one per dialog literal. RunSegmentQuery reads the current module's stored segment,
 * appends a variable name to it through a temporary frame binding, and writes it back.
 * InitializeEmptyList sets two environment variables in a fixed order.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

    public partial class ClauseClosure : ClosureAtom {
        /// <summary>
        /// Matches a form that passes the IdMarker functor check and whose single argument is
        /// CommonDialogName.
        /// </summary>
        public Flowable MatchFirstArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // A non-null result is cast to Compound and its cdr is used as the argument list; a null
        // result sends control to the empty stream.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker)) != null) {
        return MatchFirstArgumentList(((Compound)exp).cdr,cframe,env,globals);
        } else {
        return KStream.theEmptyStream;
        }
    }

        public Flowable MatchFirstArgumentList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // By De Morgan this succeeds only when the list is non-empty, its cdr is nil and its car
        // equals CommonDialogName. For example, (CommonDialogName) passes, () fails the nil test,
        // and (CommonDialogName x) fails because its cdr is not nil.
        if (!(((object)exp == (object)Compound.nil) || (((object)exp.cdr != (object)Compound.nil) || (!exp.car.equalp(VbLiteralAtoms.CommonDialogName))))) {
        // Returning the frame unchanged signals a match that adds no bindings.
        return cframe;
        } else {
        return KStream.theEmptyStream;
        }
    }

        /// <summary>
        /// Same shape as MatchFirstArgument, also guarded by IdMarker, but it delegates to the list
        /// check for MsComDlgName.
        /// </summary>
        public Flowable MatchSecondArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.IdMarker)) != null) {
        return MatchSecondArgumentList(((Compound)exp).cdr,cframe,env,globals);
        } else {
        return KStream.theEmptyStream;
        }
    }

        public Flowable MatchSecondArgumentList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Accepts exactly one element, which must equal MsComDlgName.
        if (!(((object)exp == (object)Compound.nil) || (((object)exp.cdr != (object)Compound.nil) || (!exp.car.equalp(VbLiteralAtoms.MsComDlgName))))) {
        return cframe;
        } else {
        return KStream.theEmptyStream;
        }
    }

        /// <summary>
        /// Uses the TypeMarker functor instead of IdMarker and then requires CommonDialogName as
        /// the only argument.
        /// </summary>
        public Flowable MatchThirdArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)UpgradeSymbols.TypeMarker)) != null) {
        return MatchThirdArgumentList(((Compound)exp).cdr,cframe,env,globals);
        } else {
        return KStream.theEmptyStream;
        }
    }

        public Flowable MatchThirdArgumentList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Same one-element test as MatchFirstArgumentList.
        if (!(((object)exp == (object)Compound.nil) || (((object)exp.cdr != (object)Compound.nil) || (!exp.car.equalp(VbLiteralAtoms.CommonDialogName))))) {
        return cframe;
        } else {
        return KStream.theEmptyStream;
        }
    }

        /// <summary>
        /// Runs in two phases. The first phase stores five property entries. The second phase adds
        /// five global variables, one for each of the Open, Save, Font, Color and Print literals.
        /// </summary>
        public Flowable AssertSpecialRules(Environment env,Globals globals) {
        // Builds the key from CurrentModuleName, DotAtom, FinalVarName and the Open literal, then
        // stores it in PropertiesTable with the IsAVariable value. forceAllSolutions runs the call
        // now for its side effect and discards the result.
        env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.OpenName.crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
        env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.SaveName.crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
        env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.FontName.crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
        env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.ColorName.crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
        env.lookupVariable(UpgradeSymbols.PutPropCharac).apply(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(VbLiteralAtoms.DotAtom.crossCons(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.PrintName.crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsAVariable).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
        // In the second phase the variable name is FinalVarName joined with the literal, with no
        // module prefix or dot. This differs from the property keys built above.
        Flowable tmp_4 = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap));
        Flowable tmp_5 = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.OpenName.crossCons((Flowable)Compound.nil)),null,globals);
        Flowable tmp_6 = env.lookupVariable(UpgradeSymbols.TypeMarker);
        Compound tmp_7;
        // The one-element list holding the dialog name is created on first use and stored in
        // VbLiteralAtoms, so later runs reuse the same compound.
        if (VbLiteralAtoms.NullCompound10 != null) tmp_7 = VbLiteralAtoms.NullCompound10; else { tmp_7 = new Compound(VbLiteralAtoms.OpenFileDialogName,Compound.nil); VbLiteralAtoms.NullCompound10 = tmp_7; }
        // The arguments are the name, the TypeMarker result for the dialog list, the Modifiers
        // value and TRUE, in that order.
        tmp_4.apply(tmp_5.crossCons(tmp_6.apply(tmp_7,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)))),null,globals).forceAllSolutions();
        Flowable tmp_8 = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap));
        Flowable tmp_9 = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.SaveName.crossCons((Flowable)Compound.nil)),null,globals);
        Flowable tmp_10 = env.lookupVariable(UpgradeSymbols.TypeMarker);
        Compound tmp_11;
        if (VbLiteralAtoms.NullCompound09 != null) tmp_11 = VbLiteralAtoms.NullCompound09; else { tmp_11 = new Compound(VbLiteralAtoms.SaveFileDialogName,Compound.nil); VbLiteralAtoms.NullCompound09 = tmp_11; }
        tmp_8.apply(tmp_9.crossCons(tmp_10.apply(tmp_11,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)))),null,globals).forceAllSolutions();
        Flowable tmp_12 = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap));
        Flowable tmp_13 = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.FontName.crossCons((Flowable)Compound.nil)),null,globals);
        Flowable tmp_14 = env.lookupVariable(UpgradeSymbols.TypeMarker);
        Compound tmp_15;
        if (VbLiteralAtoms.NullCompound08 != null) tmp_15 = VbLiteralAtoms.NullCompound08; else { tmp_15 = new Compound(VbLiteralAtoms.FontDialogName,Compound.nil); VbLiteralAtoms.NullCompound08 = tmp_15; }
        tmp_12.apply(tmp_13.crossCons(tmp_14.apply(tmp_15,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)))),null,globals).forceAllSolutions();
        Flowable tmp_16 = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap));
        Flowable tmp_17 = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.ColorName.crossCons((Flowable)Compound.nil)),null,globals);
        Flowable tmp_18 = env.lookupVariable(UpgradeSymbols.TypeMarker);
        Compound tmp_19;
        if (VbLiteralAtoms.NullCompound07 != null) tmp_19 = VbLiteralAtoms.NullCompound07; else { tmp_19 = new Compound(VbLiteralAtoms.ColorDialogName,Compound.nil); VbLiteralAtoms.NullCompound07 = tmp_19; }
        tmp_16.apply(tmp_17.crossCons(tmp_18.apply(tmp_19,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)))),null,globals).forceAllSolutions();
        Flowable tmp_20 = MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap));
        Flowable tmp_21 = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(VbLiteralAtoms.PrintName.crossCons((Flowable)Compound.nil)),null,globals);
        Flowable tmp_22 = env.lookupVariable(UpgradeSymbols.TypeMarker);
        Compound tmp_23;
        if (VbLiteralAtoms.NullCompound06 != null) tmp_23 = VbLiteralAtoms.NullCompound06; else { tmp_23 = new Compound(VbLiteralAtoms.PrintDialogName,Compound.nil); VbLiteralAtoms.NullCompound06 = tmp_23; }
        // This last registration is not forced here; its stream becomes the method's result.
        return tmp_20.apply(tmp_21.crossCons(tmp_22.apply(tmp_23,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Globals.TRUE.crossCons((Flowable)Compound.nil)))),null,globals);
    }

        /// <summary>
        /// Updates the WithEventsTable entry for the current module. VarName is appended when a
        /// segment is already stored; otherwise a one-element segment is stored.
        /// </summary>
        public Flowable RunSegmentQuery(Environment env,Globals globals) {
        // getHead takes the first answer of the lookup, which is then tested for being a segment.
        Sexp tmp_25 = env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.WithEventsTable).crossCons((Flowable)Compound.nil)),null,globals).getHead();
        Flowable tmp_26 = null;
        // Matching starts from an empty frame, so the only binding it can add is ListKeyword.
        Frame tmp_27 = PairFrame.nil;
        if (((tmp_26 = MatchSegmentAtom(tmp_25,tmp_27,env,globals)) != KStream.theEmptyStream)) {
        // Adjoining the match frame lets the later lookup of ListKeyword find the stored segment.
        env = env.adjoin((Frame)tmp_26.getHead());
        // crossAppend puts the stored elements before VarName. For example, a stored segment (a b)
        // with VarName c is written back as a segment of (a b c).
        return env.lookupVariable(UpgradeSymbols.PutHash).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.WithEventsTable).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.ListKeyword).crossAppend(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil))),null,globals);
        } else {
        // With no stored segment, only VarName is wrapped in the new segment.
        tmp_26 = PairFrame.nil;
        env = env.adjoin((Frame)tmp_26.getHead());
        return env.lookupVariable(UpgradeSymbols.PutHash).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.WithEventsTable).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil))),null,globals);
        }
    }

        /// <summary>
        /// Accepts only a SegmentAtom and binds its contents. Any other value fails with the empty
        /// stream, which RunSegmentQuery treats as no existing segment.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (exp is SegmentAtom) {
        return BindSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
        } else {
        return KStream.theEmptyStream;
        }
    }

        /// <summary>
        /// Delegates with the same compound passed for both list parameters.
        /// </summary>
        public Flowable BindSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindSegmentFrame(exp,exp,cframe,env,globals);
    }

        public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        // Binds ListKeyword to a fresh SegmentAtom over the list and returns the extended frame as
        // the success value.
        return cframe = cframe.addBinding(new Binding(UpgradeSymbols.ListKeyword,(Flowable)new SegmentAtom(exp,Compound.nil)));
    }

        /// <summary>
        /// Sets TargetName first and then copies it into ParserRename. ParserRename therefore
        /// receives the new value.
        /// </summary>
        public Flowable InitializeEmptyList(Environment env,Globals globals) {
        // RenamesToName is applied to the empty argument list, and forceAllSolutions completes the
        // assignment before the next read.
        env.setVariable(UpgradeSymbols.TargetName,env.lookupVariable(UpgradeSymbols.RenamesToName).apply(Compound.nil,null,globals)).forceAllSolutions();
        // Reads TargetName after it has been set; the result of this assignment is returned.
        return env.setVariable(UpgradeSymbols.ParserRename,env.lookupVariable(UpgradeSymbols.TargetName));
    }
    }

}

/*
 * Matches an (ActiveXSkeletonType name ...) expression by binding its parts in a Frame, next to
 * three methods that run module steps by calling functions looked up in the Environment. After
 * execute_28 checks the functor, nested_28 binds ActiveXName, nested1_28 takes the leading
 * AliasType elements as IsAlias, nested1_30 takes the following RenamesToType elements as
 * IsRenames, and nested1_33 binds the rest as Skeletons. Each step returns a Frame on success or
 * KStream.theEmptyStream on failure. SegmentAtoms are bound into the frame before their end is
 * known and are extended in place with setEnd.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The PpinfoPutTypeMap call runs only when the head of the IsNull result is anything other
        /// than Globals.FALSE; otherwise the conditional yields nil. Its arguments are
        /// CurrentModuleName, StandardTypeOptions of IsRenames, PpinfoConstructor, and the string
        /// built from ProjectName, DotSeparator and IsRenames. The type-map result is discarded
        /// after forceAllSolutions, and only the PpinfoPutMap result is returned.
        /// </summary>
        public Flowable execute_5(Environment env, Globals globals) {
            (env.lookupVariable(SymbolNames.IsNull)
                .apply(env.lookupVariable(SymbolNames.GetTypeMapsAllSources)
                          .apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(Compound.nil), null, globals)
                          .crossCons(Compound.nil), null, globals)
                .getHead() == (object)Globals.FALSE
                ? (Flowable)Compound.nil
                : env.lookupVariable(SymbolNames.PpinfoPutTypeMap)
                     .apply(env.lookupVariable(SymbolNames.CurrentModuleName)
                               .crossCons(env.lookupVariable(SymbolNames.StandardTypeOptions)
                                             .apply(env.lookupVariable(SymbolNames.IsRenames).crossCons(Compound.nil), null, globals)
                                             .crossCons(env.lookupVariable(SymbolNames.PpinfoConstructor)
                                                           .crossCons(env.lookupVariable(SymbolNames.StringAppend)
                                                                         .apply(env.lookupVariable(SymbolNames.ProjectName)
                                                                                   .crossCons(ActiveXTypeAtoms.DotSeparator
                                                                                                 .crossCons(env.lookupVariable(SymbolNames.IsRenames).crossCons(Compound.nil))), null, globals)
                                                                         .crossCons(Compound.nil)))), null, globals))
               .forceAllSolutions();
            // The field map call runs on every call, after the conditional type-map step; its
            // arguments are CurrentModuleName, StandardFieldOptions of IsRenames,
            // PpinfoStandardFieldOptions and IsRenames.
            return env.lookupVariable(SymbolNames.PpinfoPutMap)
                      .apply(env.lookupVariable(SymbolNames.CurrentModuleName)
                                .crossCons(env.lookupVariable(SymbolNames.StandardFieldOptions)
                                              .apply(env.lookupVariable(SymbolNames.IsRenames).crossCons(Compound.nil), null, globals)
                                              .crossCons(env.lookupVariable(SymbolNames.PpinfoStandardFieldOptions)
                                                            .crossCons(env.lookupVariable(SymbolNames.IsRenames).crossCons(Compound.nil)))), null, globals);
        }

        public Flowable execute_4(Environment env, Globals globals) {
            // Passes the message and the module name as the two arguments to RsUpdateStatus; the
            // caller gets ModuleName itself, not the status call's result.
            env.lookupVariable(SymbolNames.RsUpdateStatus)
               .apply(env.lookupVariable(SymbolNames.IdsLoadingUserTypeLibMsg).crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil)), null, globals)
               .forceAllSolutions();
            return env.lookupVariable(SymbolNames.ModuleName);
        }

        /// <summary>
        /// Copies three current values into their library or Old counterparts: ModuleTmpTable to
        /// LibraryTmpTable, LocalTypesToBeProcessed to OldTypesToBeProcessed and CurrentModuleName
        /// to OldModuleName, returning the last setVariable result.
        /// </summary>
        public Flowable execute_3(Environment env, Globals globals) {
            env.setVariable(SymbolNames.LibraryTmpTable, env.lookupVariable(SymbolNames.ModuleTmpTable))
               .forceAllSolutions();
            env.setVariable(SymbolNames.OldTypesToBeProcessed, env.lookupVariable(SymbolNames.LocalTypesToBeProcessed))
               .forceAllSolutions();
            return env.setVariable(SymbolNames.OldModuleName, env.lookupVariable(SymbolNames.CurrentModuleName));
        }

        /// <summary>
        /// Matches a pattern list from an empty frame. The first element must match execute_28, and
        /// each resulting frame is handed, with the remaining elements, to internal function 37. An
        /// empty list yields no match.
        /// </summary>
        public Flowable execute_29(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                return
                  execute_28(exp.car, cframe, env, globals)
                  .flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_goals_nested_29(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The condition holds only for a list of exactly one element: (f) binds FileName to f,
            // while () or (f g) fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.FileName, exp.car));
                return cframe;
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_28(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null unless the expression has the
            // ActiveXSkeletonType functor; when it matches, the argument list after the functor is
            // matched next.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ActiveXSkeletonType)) != null) {
                return execute_goals_nested_28(((Compound)exp).cdr, cframe, env, globals);
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_goals_nested_28(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first argument is always taken as the ActiveXName, so an expression with no
            // arguments fails here.
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolNames.ActiveXName, exp.car));
                exp = exp. cdr;
            } else {
                return KStream.theEmptyStream;
            } /* End of If*/
            return execute_goals_nested1_28(exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily collects the leading AliasType elements into the IsAlias segment, which starts
        /// empty at iseg. Element matches chain through frame, so each element sees the AliasName
        /// bound by earlier ones. But cframe, which carries on to the renames step, holds only the
        /// IsAlias binding. The first element that fails ends the segment, and the rest goes to
        /// execute_30.
        /// </summary>
        public Flowable execute_goals_nested1_28(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable rStr = null;
            Frame frame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp)
;
            cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias, segment));

            while(exp != Compound.nil) {
                if((rStr = execute_31(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
                    return execute_30(exp, cframe, env, globals);
                } /* End of If*/
                exp = exp.cdr;
                // If an element match gives more than one frame, matching continues for each frame
                // through internal function 36 with the rest of the list.
                if(!rStr.isSingletonStream()) {
                    return rStr.flatmap(new GenericInternalFunction(this, 36, new object[] { exp, iseg, env, globals }));
                } /* End of If*/
                frame = (Frame)rStr.getHead();
                // Moving the end of the shared segment also updates the IsAlias binding already in
                // cframe. For ((AliasType x) (AliasType x) (AliasType y) z), the third element
                // fails against AliasName x, so IsAlias spans the first two elements and
                // execute_30 starts at (AliasType y).
                segment.setEnd(exp);
            } /* End of While*/

            return execute_30(exp, cframe, env, globals);
        }

        public Flowable execute_31(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return
              execute_27(exp, cframe, env, globals);
        }

        public Flowable execute_30(Compound exp, Frame cframe, Environment env, Globals globals) {
            return  execute_goals_nested1_30(exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same greedy scheme as the alias step, for RenamesToType elements bound as
        /// IsRenames, with internal function 35 handling multi-frame results; whatever follows goes
        /// to execute_33.
        /// </summary>
        public Flowable execute_goals_nested1_30(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable rStr = null;
            Frame frame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp)
;
            cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, segment));

            while(exp != Compound.nil) {
                if((rStr = execute_34(exp.car, frame, env, globals)) == KStream.theEmptyStream) {
                    return execute_33(exp, cframe, env, globals);
                } /* End of If*/
                exp = exp.cdr;
                if(!rStr.isSingletonStream()) {
                    return rStr.flatmap(new GenericInternalFunction(this, 35, new object[] { exp, iseg, env, globals }));
                } /* End of If*/
                frame = (Frame)rStr.getHead();
                segment.setEnd(exp);
            } /* End of While*/

            return execute_33(exp, cframe, env, globals);
        }

        public Flowable execute_34(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return
              execute_32(exp, cframe, env, globals);
        }

        public Flowable execute_33(Compound exp, Frame cframe, Environment env, Globals globals) {
            return execute_goals_nested1_33(exp, (Compound)exp, cframe, env, globals);
        }

        public Flowable execute_goals_nested1_33(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds Skeletons to all remaining elements, possibly none, and returns the frame as
            // the single result.
            return cframe = cframe.addBinding(new Binding(SymbolNames.Skeletons, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable execute_32(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType)) != null) {
                return execute_goals_nested_32(((Compound)exp).cdr, cframe, env, globals);
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_goals_nested_32(Compound exp, Frame cframe, Environment env, Globals globals) {
            // S is present only when an earlier RenamesToType element in the same run bound it, so
            // later elements must repeat that argument list exactly.
            if (cframe.getValue(SymbolNames.S) != null) {
                return execute_goals_nested2_32(exp, cframe, env, globals);
            } /* End of If*/
            return execute_goals_nested1_32(exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S to the whole argument list. The segment starts empty and grows by one element
        /// per pass, but execute_35 accepts only once nothing is left. For (a b), the tries with (a
        /// b) and (b) left fail, and S ends as (a b). A non-empty result would be interleaved with
        /// promise 34 for longer segments.
        /// </summary>
        public Flowable execute_goals_nested1_32(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable rStr = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp)
;
            cframe = cframe.addBinding(new Binding(SymbolNames.S, segment));
            while(exp != Compound.nil) {
                if((rStr = execute_35(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return rStr.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, frame, env, globals }));
                } /* End of If*/
                exp = exp.cdr;
                segment.setEnd(exp);
            } /* End of While*/
            return execute_35(exp, cframe, env, globals);
        }

        public Flowable execute_goals_nested2_32(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound piseg = null;
            Compound iter = null;
            // A binding for S that is not a SegmentAtom raises an exception instead of failing the
            // match.
            SegmentAtom segment = cframe.getBinding(SymbolNames.S).firstValue() as SegmentAtom;
            if (segment == null) {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            } /* End of If*/
            piseg = segment.getEnd();
            iter = segment.getStart();
            // Compares the bound segment with the arguments element by element using equalp. A
            // mismatch or running out of arguments fails: S = (a b) against (a c) fails at the
            // second element.
            while(iter != piseg) {
                if(!(exp != Compound.nil && exp.car.equalp(iter.car))) {
                    return KStream.theEmptyStream;
                } /* End of If*/
                iter = iter.cdr;
                exp = exp.cdr;
            } /* End of While*/
            // Extra arguments beyond the bound segment also fail, because nested_35 requires the
            // list to be exhausted.
            return execute_goals_nested_35(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the frame unchanged only on an empty list; serves as the end test after a
        /// segment.
        /// </summary>
        public Flowable execute_35(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_goals_nested_35(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_27(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType)) != null) {
                return execute_26(((Compound)exp).cdr, cframe, env, globals);
            } /* End of If*/
            return KStream.theEmptyStream;
        }

        public Flowable execute_26(Compound exp, Frame cframe, Environment env, Globals globals) {
            // AliasType takes exactly one argument. If AliasName is already bound, the argument
            // must equalp that value; otherwise it is bound here. Either way the frame is the
            // single result.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                if(cframe.getValue(SymbolNames.AliasName) != null) {
                    if(!(cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car))) {
                        return KStream.theEmptyStream;
                    } /* End of If*/
                    exp = exp.cdr;
                } else {
                    cframe = cframe.addBinding(new Binding(SymbolNames.AliasName, exp.car));
                    exp = exp.cdr;
                } /* End of If*/
                return cframe;
            } /* End of If*/
            return KStream.theEmptyStream;
        }
}
}

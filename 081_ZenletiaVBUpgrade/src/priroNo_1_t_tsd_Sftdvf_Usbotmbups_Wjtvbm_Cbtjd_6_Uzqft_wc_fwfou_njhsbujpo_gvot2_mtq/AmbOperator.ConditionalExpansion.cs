/*
 * Rewrites a VB event-handler form by pattern matching. Each matcher checks the shape of an
 * expression and returns either a stream of extended binding frames or the empty stream, which
 * means no match. RunSolverProgram drives the rewrite: it seeds the component and event variables
 * with not-found defaults, matches the rule head, resolves the component's type name, and records
 * the Component.Event name in the mapping table. It then builds the replacement sequence, either
 * from the segment bound to X or from a not-supported log entry. Every step is forced with
 * forceAllSolutions, so lazy streams run their side effects in program order.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    public partial class AmbOperator : ClosureAtom {
        /// <summary>
        /// Matches only a form headed by Symbols.IdSymbol. Its argument list then goes to
        /// AddSingleBinding, starting from the caller's frame.
        /// </summary>
        public Flowable BindFrameForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp;

            // wfeFunctorCheckExpression gives null on a head mismatch, and the whole form
            // otherwise. The code then takes cdr of that form as the arguments.
            if ((functorExp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null) {
                return AddSingleBinding(((Compound)functorExp).cdr, cframe, env, globals);

            }
            // The empty stream means no match; callers test for it by reference.
            return KStream.theEmptyStream;
        } // BindFrameForm


        /// <summary>
        /// Succeeds only when exactly one argument is present. For example, (a) binds Event to a,
        /// while () or (a b) yield the empty stream.
        /// </summary>
        public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The condition is true when exp is not nil and exp.cdr is nil, which is the
            // single-element case.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                // The extended frame is itself returned as the one-solution result.
                cframe = cframe.addBinding(new Binding(Symbols.Event, (Flowable)(exp.car)));
                return cframe;

            }
            return KStream.theEmptyStream;
        } // AddSingleBinding


        /// <summary>
        /// Binds the entire argument list as a segment in a fresh, empty frame.
        /// </summary>
        public Flowable EvaluateSegmentForm(Compound exp, Environment env, Globals globals) {
            Frame cframe2_1 = PairFrame.nil;

            // exp is passed for both the segment and its starting point, so the segment covers
            // every element.
            return BindSegment(exp, exp, cframe2_1, env, globals);

        } // EvaluateSegmentForm


        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The SegmentAtom runs from exp up to nil, that is, to the end of the list.
            // RunSolverProgram later tests X with IsEmptySegment and takes its first element.
            cframe = cframe.addBinding(new Binding(Symbols.X, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        } // BindSegment


        public Flowable CreateClosure(Environment env, Globals globals) {
            return new AmbOperator(3, env, globals);
        } // CreateClosure


        /// <summary>
        /// Accepts exactly one argument and binds it to Exp in a new frame. RunSolverProgram reads
        /// Exp both as the rule head and as the unsupported user-control fallback body.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;

            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                cframe = cframe.addBinding(new Binding(Symbols.Exp, (Flowable)(exp.car)));
                return cframe;

            }
            return KStream.theEmptyStream;
        } // BindFirstArgument


        /// <summary>
        /// The defaults must be defined before ProcessRuleHead, because UpdateBoundVariables uses
        /// setVariable on CompName and EventName. When the head does not match, the not-found keys
        /// and nil types remain in place.
        /// </summary>
        public Flowable RunSolverProgram(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Symbols.CompName, (Flowable)CachedConstants.NotFoundComponentNameKey)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.EventName, (Flowable)CachedConstants.NotFoundEventNameKey)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.TypeCompleteName, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.TypeName, Compound.nil)).forceAllSolutions();
            // On a match this replaces CompName and EventName with the string names taken from the
            // bound components.
            ProcessRuleHead(env, globals).forceAllSolutions();
            // Passes the component name as the sole argument to RsSetObjectName.
            env.lookupVariable(Symbols.RsSetObjectName).apply(env.lookupVariable(Symbols.CompName).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // TypeName comes from asking the symbol-table object for the type of IdRef(CompName).
            // TypeName feeds the complete-name lookups below.
            env.setVariable(Symbols.TypeName, MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.CompName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();

            // The CompName-versus-FormName equality result is post-processed by internal function
            // 36 before its head is tested.
            Flowable formCheck = env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.CompName).crossCons(((Sexp)CachedConstants.FormName).crossCons(Compound.nil)), null, globals)
                .flatmap(new GenericInternalFunction(this, 36, new object[] { env, globals }));
            Flowable typeAssignment;

            // Forms and user controls keep their fixed names. Any other component uses
            // ExtractVbType applied to the complete name of TypeName.
            if (formCheck.getHead() != Globals.FALSE) {
                typeAssignment = env.setVariable(Symbols.TypeCompleteName, (Flowable)CachedConstants.FormName);
            }
            else if (env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.CompName).crossCons(((Sexp)CachedConstants.UserControlName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                typeAssignment = env.setVariable(Symbols.TypeCompleteName, (Flowable)CachedConstants.UserControlName);
            }
            else {
                // The complete name is looked up on the symbol-table object and then passed
                // through ExtractVbType.
                typeAssignment = env.setVariable(Symbols.TypeCompleteName, env.lookupVariable(Symbols.ExtractVbType).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
            }
            typeAssignment.forceAllSolutions();

            // Registers the current name built from CompName, DotSeparator and EventName, such as
            // "Button1" "." "Click" when those are the bound values.
            MUtils.the_sexecuting(Symbols.SetCurrentCompleteName, env.lookupVariable(Symbols.MappingTable)).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CompName).crossCons(((Sexp)CachedConstants.DotSeparator).crossCons(env.lookupVariable(Symbols.EventName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

            // For a user control this overrides the earlier choice with the raw complete name of
            // TypeName, without ExtractVbType.
            if (env.lookupVariable(Symbols.IsAUserControl).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.CompName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                env.setVariable(Symbols.TypeCompleteName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.TypeName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            }

            Flowable seqSymbol = env.lookupVariable(Symbols.SeqSymbol);
            Flowable body;

            // A non-empty X segment supplies the handler body. Its first element is applied to a
            // Segment of TypeCompleteName, CompName and EventName.
            if (env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
                body = env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals)
                    .apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.TypeCompleteName).crossCons(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
            }
            else {
                Flowable readPropertiesCheck;

                // The read-properties check only runs while migrating a user control. Otherwise it
                // is FALSE and the WinForms branch is taken.
                if (env.lookupVariable(Symbols.IsMigratingUserControl).getHead() != Globals.FALSE) {
                    readPropertiesCheck = env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CachedConstants.ReadPropertiesName).crossCons(Compound.nil)), null, globals)
                        .flatmap(new GenericInternalFunction(this, 38, new object[] { env, globals }));
                }
                else {
                    readPropertiesCheck = Globals.FALSE;
                }

                // On the FALSE result, the body logs the WinForms event as not supported with code
                // 2 and adds a stub method for the current statement.
                if (readPropertiesCheck.getHead() == Globals.FALSE) {
                    body = env.lookupVariable(Symbols.SeqSymbol).apply(
                        env.lookupVariable(Symbols.SpecialLogEwiEvents).apply(env.lookupVariable(Symbols.LogmWinformsEventNotSupported).crossCons(env.lookupVariable(Symbols.TypeCompleteName).crossCons(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CachedConstants.TwoInt).crossCons(Compound.nil))))), null, globals)
                        .crossCons(env.lookupVariable(Symbols.StubAddMethod).apply(env.lookupVariable(Symbols.CurrentStatement).crossCons(env.lookupVariable(Symbols.TypeCompleteName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                }
                else {
                    // On the other result, the body logs the user-control event as not supported
                    // and keeps the original expression Exp after the log entry.
                    body = env.lookupVariable(Symbols.SeqSymbol).apply(
                        env.lookupVariable(Symbols.LogAndGetEwi).apply(env.lookupVariable(Symbols.LogmUcEventNotSupported).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CachedConstants.TwoInt).crossCons(Compound.nil))), null, globals)
                        .crossCons(env.lookupVariable(Symbols.Exp).crossCons(Compound.nil)), null, globals);
                }
            }
            ((Sexp)env.defineVariable(Symbols.Result, seqSymbol.apply(body.crossAppend(Compound.nil), null, globals))).forceAllSolutions();

            Flowable setObjectName = env.lookupVariable(Symbols.RsSetObjectName);

            // The one-element argument list of EmptyText is built once and cached, so later runs
            // reuse the same Compound.
            if (CachedConstants.CompoundSlot064 == null) {
                CachedConstants.CompoundSlot064 = new Compound((Sexp)CachedConstants.EmptyText, Compound.nil);
            }
            // Resets the object name by passing EmptyText, after Result has been fully built and
            // forced.
            setObjectName.apply(CachedConstants.CompoundSlot064, null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        } // RunSolverProgram


        /// <summary>
        /// Throws while the test is still symbolic. A non-FALSE constant is returned as is. FALSE
        /// falls through to a second test, EventName equal to WritePropertiesName, post-processed
        /// by internal function 37.
        /// </summary>
        public Flowable ExpandWhenTrue(Sexp arg, Environment env, Globals globals) {
            bool condition = !arg.symbolicP();

            if (!condition) {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            // Only the exact Globals.FALSE object counts as false; any other constant counts as
            // true.
            condition = !(arg == Globals.FALSE);

            if (!condition) {
                return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CachedConstants.WritePropertiesName).crossCons(Compound.nil)), null, globals)
                    .flatmap(new GenericInternalFunction(this, 37, new object[] { env, globals }));
            }
            return arg;
        } // ExpandWhenTrue


        /// <summary>
        /// After the constant check this returns the argument itself in both branches, since the
        /// FALSE branch returns Globals.FALSE.
        /// </summary>
        public Flowable KeepIfTrue(Sexp arg, Environment env, Globals globals) {
            bool condition = !arg.symbolicP();

            if (!condition) {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            condition = !(arg == Globals.FALSE);

            if (!condition) {
                return Globals.FALSE;
            }
            return arg;
        } // KeepIfTrue


        /// <summary>
        /// Works like ExpandWhenTrue, but on FALSE the follow-up test is CompName equal to
        /// MdiFormName, post-processed by internal function 35.
        /// </summary>
        public Flowable ExpandWhenFalse(Sexp arg, Environment env, Globals globals) {
            bool condition = !arg.symbolicP();

            if (!condition) {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            condition = !(arg == Globals.FALSE);

            if (!condition) {
                return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.CompName).crossCons(((Sexp)CachedConstants.MdiFormName).crossCons(Compound.nil)), null, globals)
                    .flatmap(new GenericInternalFunction(this, 35, new object[] { env, globals }));
            }
            return arg;
        } // ExpandWhenFalse


        /// <summary>
        /// Same contract as KeepIfTrue: throws on a symbolic test and otherwise yields the constant
        /// unchanged.
        /// </summary>
        public Flowable ReduceToValue(Sexp arg, Environment env, Globals globals) {
            bool condition = !arg.symbolicP();

            if (!condition) {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            condition = !(arg == Globals.FALSE);

            if (!condition) {
                return Globals.FALSE;
            }
            return arg;
        } // ReduceToValue


        /// <summary>
        /// Matches the value of Exp against the rule patterns from an empty frame. Only the first
        /// solution is used.
        /// </summary>
        public Flowable ProcessRuleHead(Environment env, Globals globals) {
            Sexp ruleHead = env.lookupVariable(Symbols.Exp).getHead();
            Frame cframe = PairFrame.nil;
            Flowable solutions;

            // Comparing by reference with theEmptyStream is how a failed match is detected.
            if ((solutions = InterleaveSolutions(ruleHead, cframe, env, globals)) != KStream.theEmptyStream) {
                // Each stream element is a Frame. Adjoining it makes the pattern's bindings, such
                // as ComName and EvenName, visible to UpdateBoundVariables.
                env = env.adjoin((Frame)(object)solutions.getHead());
                return UpdateBoundVariables(env, globals);
            }
            // With no match the variables keep the defaults RunSolverProgram defined, and nil is
            // returned.
            return Compound.nil;
        } // ProcessRuleHead


        /// <summary>
        /// Converts the matched ComName and EvenName through StringName into CompName and
        /// EventName. CompName is forced first, and the EventName stream is left for the caller to
        /// force.
        /// </summary>
        public Flowable UpdateBoundVariables(Environment env, Globals globals) {
            env.setVariable(Symbols.CompName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.ComName).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            return env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EvenName).crossAppend(Compound.nil), null, globals));
        } // UpdateBoundVariables


        /// <summary>
        /// Combines the functor-argument matches with alternatives produced lazily by a promise.
        /// The promise captures the same expression and starting frame, so both sources begin from
        /// identical bindings.
        /// </summary>
        public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframe2_1 = cframe;

            Flowable local1tmpIterator_3181 = null;
            local1tmpIterator_3181 = MatchFunctorArguments(exp, cframe, env, globals);

            // interleave draws from both streams in turn, so solutions from the promised branch
            // are not held back behind the first stream.
            return local1tmpIterator_3181.interleave(new GenericPromise(this, 34, new object[] { exp, cframe2_1, env, globals }));
        } // InterleaveSolutions


        /// <summary>
        /// The next three methods forward unchanged to the matcher for each kind of pattern.
        /// </summary>
        public Flowable ExpandTermForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ExpandFunctorForm(exp, cframe, env, globals);
        }


        public Flowable ExpandTermSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchTailOfPattern(exp, cframe, env, globals);
        }


        public Flowable ExpandAtomForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOpeningForm(exp, cframe, env, globals);
        }


        /// <summary>
        /// Matches only a Symbols.FuncallSymbol form and continues with its argument list. Any
        /// other form yields no solutions.
        /// </summary>
        public Flowable ExpandFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp;

            if ((functorExp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol)) != null) {
                return ExpandArgumentList(((Compound)functorExp).cdr, cframe, env, globals);

            }
            return KStream.theEmptyStream;
        } // ExpandFunctorForm


        /// <summary>
        /// Matches the first argument with MatchHeadThenRest. Then, for every frame that produces,
        /// internal function 31 continues with the remaining arguments.
        /// </summary>
        public Flowable ExpandArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil))) {
                Flowable local1tmpIterator_3061 = null;

                // The head match starts from the caller's frame, so earlier bindings constrain it.
                local1tmpIterator_3061 = MatchHeadThenRest(exp.car, cframe, env, globals);

                return local1tmpIterator_3061.flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));

            }
            // An empty argument list produces the empty stream, meaning no match, rather than
            // returning the unchanged frame.
            return KStream.theEmptyStream;
        } // ExpandArgumentList


        /// <summary>
        /// Passes exp as both arguments to BindSegmentFrame2, the same pattern BindSegment receives
        /// from EvaluateSegmentForm.
        /// </summary>
        public Flowable ExpandArgumentsWithHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame2(exp, exp, cframe, env, globals);
        }
    }
}

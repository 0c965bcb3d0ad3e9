/*
 * Runs three kinds of query through one closure class, chosen by closureid. Id 0 gives TRUE when a
 * name string has no underscore and the current module's hashtable holds a list entry whose string
 * key splits at an underscore into an interface part and a member part, where the member part
 * equals the name, the interface part resolves to a VbUserType, and the entry's function type has
 * the same parameter count and types as the name's own type. Id 1 compares one pair of parameter
 * entries for that type check, and id 2 turns a two-operand dot expression into a chain of dot, id
 * and array-value calls ending in the visible atom. Each query binds its arguments into a Frame,
 * adjoins it to the closure's environment and runs matchers that return a frame, the empty stream
 * for no match, or a stream of frames. Matches that can succeed in more than one way hand a label
 * and saved state to a ClosureFlowable or PromiseFlowable, and call(label, state, arg) later
 * continues them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using PromiseFlowable = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using InternalFlowable = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using ClosureFlowable = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

    /// <summary>
    /// Dispatches on closureid in apply and on a label in call. The state arrays given to
    /// continuations carry the unfinished list position, the start of the segment being matched,
    /// the frame to resume from, the environment and the globals, each at the index its label case
    /// reads.
    /// </summary>
    [Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Binder for closure 2: it accepts exactly one argument and binds it to DotExpression in a
        /// fresh frame. For args (e) the result is the frame {DotExpression=e}; for an empty list
        /// or for (e f) it is the empty stream, which apply treats as a failed binding.
        /// </summary>
        public Flowable BindDotExpressionArgument(Compound exp, Environment env, Globals globals)
        {
            Frame new_binding = PairFrame.nil;
            {
                // True only when the list is non-empty and its tail is nil, that is, when it holds
                // exactly one element.
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    new_binding = new_binding.addBinding(new Binding(SymbolNames.DotExpression, (Flowable)exp.car));
                    return new_binding;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Entry point for closure 2 once DotExpression is bound; it just runs the dot-form
        /// matcher.
        /// </summary>
        public Flowable EvaluateColumnVisibility(Environment env, Globals globals)
        {
            return MatchDotExpression(env, globals);
        }

        /// <summary>
        /// Reads the bound dot expression and checks that it is a dot form with two operands. If
        /// so, it builds the visibility call chain in an environment extended with X and YVar;
        /// otherwise it yields Compound.nil.
        /// </summary>
        public Flowable MatchDotExpression(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolNames.DotExpression).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                // MatchDotFunctor gives either one frame or the empty stream, so taking the head
                // is enough; adjoining it makes X and YVar readable by the builder.
                if (!((matchresult = MatchDotFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)matchresult.getHead());
                    return BuildColumnVisibleExpression(env, globals);
                }
                else
                {
                    matchresult = PairFrame.nil;
                    // A non-matching expression gives Compound.nil, the same value the builder
                    // returns when the parent control name equals the empty-string atom.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Mutates the given environment. It defines ColumnParentControlName as the
        /// unresolved-combo atom, and ColumnName as the GetExpr result of FormatExpression applied
        /// to X. It then picks a resolver: when IsPostfixStringPredicate(ColumnsCallAtom,
        /// ColumnName) is not FALSE it runs ResolveColumnsCallOwner, otherwise
        /// ResolveColumnContainer. Each forceAllSolutions call makes the assignment run before the
        /// next statement reads the variable. Both resolvers overwrite ColumnName and
        /// ColumnParentControlName, so their values drive everything below.
        /// </summary>
        public Flowable BuildColumnVisibleExpression(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.ColumnParentControlName, (Flowable)VbUpgradeAtoms.UnresolvedComboNameAtom)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.ColumnName, MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(SymbolNames.IsPostfixStringPredicate).apply(((Sexp)VbUpgradeAtoms.ColumnsCallAtom).crossCons(env.lookupVariable(SymbolNames.ColumnName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? ResolveColumnContainer(env, globals) : ResolveColumnsCallOwner(env, globals)).forceAllSolutions();
            // When the resolved parent name equals the empty-string atom, no call chain is built
            // and Compound.nil is returned; any other parent name goes on to the chain.
            if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.ColumnParentControlName).crossCons(((Sexp)VbUpgradeAtoms.EmptyStringAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE)
            {
                return Compound.nil;
            }
            // splits is DotKeyword applied to IdKeyword(ColumnParentControlName) and
            // IdKeyword(SplitsAtom). The one-element argument lists PendingCompound1 to
            // PendingCompound4 are built on first use, stored on VbUpgradeAtoms and reused by
            // later calls.
            Flowable splits = env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.IdKeyword).apply(env.lookupVariable(SymbolNames.ColumnParentControlName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply((VbUpgradeAtoms.PendingCompound4 != null ? VbUpgradeAtoms.PendingCompound4 : VbUpgradeAtoms.PendingCompound4 = new Compound((Sexp)VbUpgradeAtoms.SplitsAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // split nests two dot calls: ThisKeyword() dotted with
            // IdKeyword(ColumnParentControlName), then that result dotted with
            // IdKeyword(SplitAtom).
            Flowable split = env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.ThisKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(env.lookupVariable(SymbolNames.ColumnParentControlName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply((VbUpgradeAtoms.PendingCompound3 != null ? VbUpgradeAtoms.PendingCompound3 : VbUpgradeAtoms.PendingCompound3 = new Compound((Sexp)VbUpgradeAtoms.SplitAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // ValInArrayKeyword takes splits as the collection and split as the index argument, in
            // that order.
            Flowable currentSplit = env.lookupVariable(SymbolNames.ValInArrayKeyword).apply(splits.crossCons(split.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // displayColumns dots the selected split with IdKeyword(DisplayColumnsAtom).
            Flowable displayColumns = env.lookupVariable(SymbolNames.DotKeyword).apply(currentSplit.crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply((VbUpgradeAtoms.PendingCompound2 != null ? VbUpgradeAtoms.PendingCompound2 : VbUpgradeAtoms.PendingCompound2 = new Compound((Sexp)VbUpgradeAtoms.DisplayColumnsAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // The index into displayColumns is ArrowRes applied to the matched X operand, not to
            // ColumnName, so the resolvers above do not change it.
            Flowable column = env.lookupVariable(SymbolNames.ValInArrayKeyword).apply(displayColumns.crossCons(env.lookupVariable(SymbolNames.ArrowRes).apply(env.lookupVariable(SymbolNames.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // The result is column dotted with IdKeyword(VisibleAtom). With parent p it has the
            // shape Dot(ValInArray(Dot(ValInArray(Dot(Id p, Id SplitsAtom), Dot(Dot(This(), Id p),
            // Id SplitAtom)), Id DisplayColumnsAtom), ArrowRes(X)), Id VisibleAtom).
            return env.lookupVariable(SymbolNames.DotKeyword).apply(column.crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply((VbUpgradeAtoms.PendingCompound1 != null ? VbUpgradeAtoms.PendingCompound1 : VbUpgradeAtoms.PendingCompound1 = new Compound((Sexp)VbUpgradeAtoms.VisibleAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Used when ColumnName ends with ColumnsCallAtom. RemovePostfixString strips that postfix
        /// from ColumnName, and ColumnParentControlName then becomes GetMostRight of the stripped
        /// name.
        /// </summary>
        public Flowable ResolveColumnsCallOwner(Environment env, Globals globals)
        {
            // Forced so that the following statement reads the stripped ColumnName rather than the
            // original one.
            env.setVariable(SymbolNames.ColumnName, env.lookupVariable(SymbolNames.RemovePostfixString).apply(((Sexp)VbUpgradeAtoms.ColumnsCallAtom).crossCons(env.lookupVariable(SymbolNames.ColumnName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            return env.setVariable(SymbolNames.ColumnParentControlName, env.lookupVariable(SymbolNames.GetMostRight).apply(env.lookupVariable(SymbolNames.ColumnName).crossCons((Flowable)Compound.nil), (Flowable)null, globals));
        }

        /// <summary>
        /// Used when ColumnName lacks the ColumnsCallAtom postfix. It works in three forced steps,
        /// each of which reads the result of the previous one.
        /// </summary>
        public Flowable ResolveColumnContainer(Environment env, Globals globals)
        {
            // ColumnName is replaced with its GetMostRight value.
            env.setVariable(SymbolNames.ColumnName, env.lookupVariable(SymbolNames.GetMostRight).apply(env.lookupVariable(SymbolNames.ColumnName).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // The parent name is looked up from the shortened ColumnName through
            // GetVb6ContainerFromControlName.
            env.setVariable(SymbolNames.ColumnParentControlName, env.lookupVariable(SymbolNames.GetVb6ContainerFromControlName).apply(env.lookupVariable(SymbolNames.ColumnName).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // GetMostRight is applied again, this time to the container name; this final value is
            // what the builder compares with the empty-string atom.
            return env.setVariable(SymbolNames.ColumnParentControlName, env.lookupVariable(SymbolNames.GetMostRight).apply(env.lookupVariable(SymbolNames.ColumnParentControlName).crossCons((Flowable)Compound.nil), (Flowable)null, globals));
        }

        /// <summary>
        /// Checks that exp has DotMarker as its functor. The helper gives null otherwise, which
        /// maps to the empty stream.
        /// </summary>
        public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null)
                {
                    // The operands start at the cdr of the checked expression, after the functor.
                    return MatchDotOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Requires exactly two operands and binds them in order. For operands (a b) it returns
        /// cframe extended with X=a and YVar=b, while one or three operands give the empty stream.
        /// </summary>
        public Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(SymbolNames.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.YVar, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Binder for closure 0: it takes exactly one argument and binds it to Name. Zero or
        /// several arguments give the empty stream, so apply falls back.
        /// </summary>
        public Flowable BindNameArgument(Compound exp, Environment env, Globals globals)
        {
            Frame new_binding = PairFrame.nil;
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    new_binding = new_binding.addBinding(new Binding(SymbolNames.Name, (Flowable)exp.car));
                    return new_binding;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Short-circuits: a name that is not an underscore-free string gives FALSE at once, and
        /// only otherwise is the module's hashtable searched.
        /// </summary>
        public Flowable EvaluateImplementsInterfaceMember(Environment env, Globals globals)
        {
            return (object)NameHasNoUnderscore(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : FindInterfaceMember(env, globals);
        }

        /// <summary>
        /// Returns TRUE when the head of Name is a StringAtom containing no underscore character,
        /// and FALSE for any other value.
        /// </summary>
        public Flowable NameHasNoUnderscore(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolNames.Name).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                // Any frame returned by the character matcher counts as success; the frame itself
                // is not used.
                if (!((matchresult = MatchStringWithoutUnderscore(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Non-string values fail here, so a name that is a symbol or a number makes
        /// NameHasNoUnderscore return FALSE.
        /// </summary>
        public Flowable MatchStringWithoutUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is StringAtom)
                {
                    return MatchCharsWithoutUnderscore(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Starts the scan with the whole character list as both the current position and the
        /// segment start.
        /// </summary>
        public Flowable MatchCharsWithoutUnderscore(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCharsWithoutUnderscoreFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the characters, accepting each one that is not the underscore atom. At the first
        /// rejected character it calls MatchEndOfChars with the remaining list, which is not nil,
        /// so the match fails; reaching nil succeeds with the original cframe. For "ab" both
        /// characters pass and cframe is returned; for "a_b" the scan stops at '_' and the result
        /// is the empty stream. An empty string skips the loop and succeeds.
        /// </summary>
        public Flowable MatchCharsWithoutUnderscoreFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame loopframe = cframe;
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchNonUnderscoreChar(exp.car, loopframe, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // MatchNonUnderscoreChar returns either cframe or the empty stream, so the
                    // loop normally carries a single frame on. A stream of several frames is
                    // handed to label 20, which resumes this scan from the next character for each
                    // frame.
                    if (matchresult.isSingletonStream())
                    {
                        loopframe = (Frame)matchresult.getHead();
                    }
                    else
                    {
                        return matchresult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 20, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return MatchEndOfChars(exp, cframe, env, globals);
                }
            }
            return MatchEndOfChars(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negates MatchUnderscoreChar: an underscore yields the empty stream, and any other
        /// character yields cframe unchanged.
        /// </summary>
        public Flowable MatchNonUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(MatchUnderscoreChar(exp, cframe, env, globals) == KStream.theEmptyStream))
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when the whole list has been consumed.
        /// </summary>
        public Flowable MatchEndOfChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Matches only a character that is equalp to VbUpgradeAtoms.CharUnderscore.
        /// </summary>
        public Flowable MatchUnderscoreChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!exp.equalp((Sexp)VbUpgradeAtoms.CharUnderscore))
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Looks up the type stored for the current module. It returns TRUE when that type is a
        /// MultipleHashtableMarker form whose hashtable holds an entry passing every entry check,
        /// and FALSE otherwise.
        /// </summary>
        public Flowable FindInterfaceMember(Environment env, Globals globals)
        {
            // The key is TypeMarker(CurrentModuleName), resolved through the GetType method of the
            // SymbolTable; only the first result is matched.
            Sexp exp = MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(((Flowable)env.lookupVariable(SymbolNames.TypeMarker)).apply(((Flowable)env.lookupVariable(SymbolNames.CurrentModuleName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                // MatchModuleHashtable binds Hsh to the module value. Label 19 then runs
                // EvaluateModuleEntry in an environment that includes this binding, and keeps the
                // frame when the result is not FALSE. Any frame that survives makes the answer
                // TRUE.
                if (!((matchresult = MatchModuleHashtable(exp, cframe, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 19, new object[] { env, globals }))) == KStream.theEmptyStream))
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Guard used by label 19; Hsh is already bound when it runs.
        /// </summary>
        public Flowable EvaluateModuleEntry(Environment env, Globals globals)
        {
            return FindMatchingInterfaceEntry(env, globals);
        }

        /// <summary>
        /// Delegates to the MultipleHashtable matcher, which also binds Hsh.
        /// </summary>
        public Flowable MatchModuleHashtable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchMultipleHashtable(exp, cframe, env, globals);
        }

        /// <summary>
        /// ThisMemberType, the SymbolTable type of IdMarker(Name), is defined before the segment
        /// search because MatchSignatures reads it for every candidate entry.
        /// </summary>
        public Flowable FindMatchingInterfaceEntry(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.ThisMemberType, MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(((Flowable)env.lookupVariable(SymbolNames.IdMarker)).apply(((Flowable)env.lookupVariable(SymbolNames.Name)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            return MatchHashtableSegment(env, globals);
        }

        /// <summary>
        /// Converts Hsh into a segment with its ToSegment method, and returns TRUE if any entry in
        /// that segment survives every check.
        /// </summary>
        public Flowable MatchHashtableSegment(Environment env, Globals globals)
        {
            // ToSegment is called on the Hsh value with no arguments, and only the first result is
            // matched.
            Sexp exp = MUtils.the_sexecuting(SymbolNames.ToSegment, env.lookupVariable(SymbolNames.Hsh)).apply((Compound)Compound.nil, (Flowable)null, globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                if (!((matchresult = MatchSegmentAtom(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Non-segment values fail; a segment is matched by the list of its contents.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is SegmentAtom)
                {
                    return MatchHashtableEntries(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Starts the entry search with the segment start equal to the current position, so S1
        /// begins empty.
        /// </summary>
        public Flowable MatchHashtableEntries(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchHashtableEntriesFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the list for a matching entry at any position. S1 is bound to the entries
        /// before the current position and, once an entry matches, S2 to the entries after it. With
        /// entries (e1 e2 e3) where only e2 matches: e1 fails, exp moves to (e2 e3) and S1 grows to
        /// (e1). e2 then matches, and the result is that frame interleaved with a promise that
        /// resumes at (e3) from the saved frame prev.
        /// </summary>
        public Flowable MatchHashtableEntriesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prev = cframe;
            Flowable matchresult = null;
            // itemLast is a single mutable segment object referenced from cframe. setEnd below
            // widens it as exp advances, so the S1 bound in cframe tracks the current position.
            SegmentAtom itemLast = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.S1, (Flowable)itemLast));
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchHashtableEntry(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // Label 17 restarts this method on the cdr with prev, the frame from before S1
                    // was bound. Later alternatives therefore get a new S1 segment instead of
                    // sharing the mutated one.
                    return matchresult.interleave((Forzable)new PromiseFlowable((DelayedCallInterface)this, 17, new object[] { exp, iseg, prev, env, globals }));
                }
                exp = exp.cdr;
                itemLast.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream and a list with no matching entry
            // yields no frames.
            return MatchHashtableEntry(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the entry at the head of exp; label 16 then binds S2 to the rest of the list
        /// after it.
        /// </summary>
        public Flowable MatchHashtableEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil))
                {
                    return MatchEntryList(exp.car, cframe, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 16, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable BindEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEntryRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the whole remaining list as a segment ending at nil. After e2 in (e1 e2 e3),
        /// S2 is (e3).
        /// </summary>
        public Flowable BindEntryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Entries must be ListAtom values; their expanded contents are matched as a list.
        /// </summary>
        public Flowable MatchEntryList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is ListAtom)
                {
                    return MatchEntryListContent(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// The first element is the key, which must split into InterfaceName and MemberName through
        /// MatchEntryKey. Label 6 then keeps only frames for which MemberNameMatches is not FALSE,
        /// and label 15 matches the remaining elements as the entry's value.
        /// </summary>
        public Flowable MatchEntryListContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil))
                {
                    return (Flowable)MatchEntryKey(exp.car, cframe, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 6, new object[] { env, globals })).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 15, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Requires at least one value element. The rest list, after withEndingAtomToKons, is
        /// treated as one value expression.
        /// </summary>
        public Flowable MatchEntryValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil))
                {
                    return MatchEntryValueExpression(exp.withEndingAtomToKons(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Binds X to the value and passes the frame through the signature filter.
        /// </summary>
        public Flowable MatchEntryValueExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return FilterBySignature(BindEntryValue(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Turns the TRUE/FALSE result of EvaluateSignatureMatch into a frame filter. An empty
        /// input stays empty, a single non-FALSE result keeps matchresult, and a single FALSE drops
        /// it. A several-valued result is filtered value by value through label 14.
        /// </summary>
        public Flowable FilterBySignature(Flowable matchresult, Environment env, Globals globals)
        {
            {
                if (!(matchresult == KStream.theEmptyStream))
                {
                    Flowable pResult = null;
                    // The adjoined environment lets MatchSignatures read X, while ThisMemberType
                    // comes from the outer environment where FindMatchingInterfaceEntry defined
                    // it.
                    pResult = EvaluateSignatureMatch(env.adjoin((Frame)matchresult), globals);
                    if (!(pResult == KStream.theEmptyStream))
                    {
                        if (pResult.isSingletonStream())
                        {
                            // Compared by reference with Globals.FALSE; any other single value
                            // counts as a pass.
                            if (!(pResult == Globals.FALSE))
                            {
                                pResult = matchresult;
                            }
                            else
                            {
                                pResult = KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            pResult = pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 14, new object[] { matchresult }));
                        }
                    }
                    else
                    {
                        pResult = KStream.theEmptyStream;
                    }
                    return pResult;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Guard for FilterBySignature; X is already bound when it runs.
        /// </summary>
        public Flowable EvaluateSignatureMatch(Environment env, Globals globals)
        {
            return MatchSignatures(env, globals);
        }

        /// <summary>
        /// Binds the entry's value expression to X, which MatchSignatures passes to EPair together
        /// with ThisMemberType.
        /// </summary>
        public Flowable BindEntryValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.X, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches the head of EPair(ThisMemberType, X) against a fixed nesting. The outer form is
        /// an EPair whose first element is a FunTypeMarker form (ReturnType1, Params1) and whose
        /// second is a one-element segment holding an EPair. That EPair's second element is a
        /// one-element segment holding another EPair, whose second element is a FunTypeMarker form
        /// (ReturnType2, Params2). Label 13 then requires SameParameterCount not to be FALSE. The
        /// method returns TRUE if any frame survives.
        /// </summary>
        public Flowable MatchSignatures(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolNames.EPair).apply(((Flowable)env.lookupVariable(SymbolNames.ThisMemberType)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolNames.X)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                if (!((matchresult = MatchSignaturePair(exp, cframe, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 13, new object[] { env, globals }))) == KStream.theEmptyStream))
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Compares SegmentLength of Params1 with SegmentLength of Params2. Unequal counts, such as
        /// 2 against 3, give FALSE without comparing any types; equal counts go on to
        /// CompareParameterTypes.
        /// </summary>
        public Flowable SameParameterCount(Environment env, Globals globals)
        {
            return (object)env.lookupVariable(SymbolNames.EqualPredicate).apply(((Flowable)env.lookupVariable(SymbolNames.SegmentLength)).apply(((Flowable)env.lookupVariable(SymbolNames.Params1)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolNames.SegmentLength)).apply(((Flowable)env.lookupVariable(SymbolNames.Params2)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.FALSE : CompareParameterTypes(env, globals);
        }

        public Flowable MatchSignaturePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPairFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Sets a flag to TRUE and maps closure 1 over Params1 and Params2 in step through
        /// MapSegment. Each call updates the flag, and the flag's final value is the result.
        /// </summary>
        public Flowable CompareParameterTypes(Environment env, Globals globals)
        {
            // A child environment gives each comparison its own SameSignaturePredicate, starting
            // at TRUE.
            env = new Environment(env);
            ((Sexp)env.defineVariable(SymbolNames.SameSignaturePredicate, (Flowable)Globals.TRUE)).forceAllSolutions();
            // The closure is built on the child environment, so its UpdateSameSignature calls run
            // in extensions of it and look the flag up there. forceAllSolutions makes the whole
            // map run before the flag is read.
            env.lookupVariable(SymbolNames.MapSegment).apply(new QueryClosure2(1, env, globals).crossCons(env.lookupVariable(SymbolNames.Params1).crossCons(env.lookupVariable(SymbolNames.Params2).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolNames.SameSignaturePredicate);
        }

        /// <summary>
        /// Binder for closure 1. The first argument must be an ArgMarker form ending in a type and
        /// a name (Type1, Name1), and label 10 then requires exactly one more argument of the same
        /// shape (Type2, Name2).
        /// </summary>
        public Flowable BindParameterPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame new_binding = PairFrame.nil;
            {
                if (!(exp == Compound.nil))
                {
                    return MatchFirstArgFunctor(exp.car, new_binding, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 10, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Requires exactly one remaining argument; an extra argument gives the empty stream.
        /// </summary>
        public Flowable MatchSecondParameter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchSecondArgFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// The second argument must have ArgMarker as its functor.
        /// </summary>
        public Flowable MatchSecondArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.ArgMarker)) != null)
                {
                    return MatchSecondArgOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchSecondArgOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSecondArgOperandsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the split point where exactly two operands remain, and binds ByVal2Predicate to
        /// everything before them. For operands (m t n), the try at (m t n) fails on length, exp
        /// moves on and the segment grows to (m), and (t n) then binds Type2=t and Name2=n. With
        /// operands (t n) alone, the segment is empty.
        /// </summary>
        public Flowable MatchSecondArgOperandsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prev = cframe;
            Flowable matchresult = null;
            SegmentAtom itemLast = new SegmentAtom(iseg, exp);
            // itemLast is widened in place by setEnd as exp advances.
            cframe = cframe.addBinding(new Binding(SymbolNames.ByVal2Predicate, (Flowable)itemLast));
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchSecondTypeAndName(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // Label 9 resumes from the next position using prev. Positions after a success
                    // have fewer than two operands left, so they add no frames.
                    return matchresult.interleave((Forzable)new PromiseFlowable((DelayedCallInterface)this, 9, new object[] { exp, iseg, prev, env, globals }));
                }
                exp = exp.cdr;
                itemLast.setEnd(exp);
            }
            // exp is nil here, with length 0, so this fails.
            return MatchSecondTypeAndName(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two elements and binds them as Type2 and Name2.
        /// </summary>
        public Flowable MatchSecondTypeAndName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(SymbolNames.Type2, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.Name2, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Same check for the first argument, which then feeds MatchFirstArgOperands.
        /// </summary>
        public Flowable MatchFirstArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.ArgMarker)) != null)
                {
                    return MatchFirstArgOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchFirstArgOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFirstArgOperandsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirror of MatchSecondArgOperandsFrom for the first argument: ByVal1Predicate gets the
        /// operands before the last two, and Type1 and Name1 get the last two.
        /// </summary>
        public Flowable MatchFirstArgOperandsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prev = cframe;
            Flowable matchresult = null;
            SegmentAtom itemLast = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.ByVal1Predicate, (Flowable)itemLast));
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchFirstTypeAndName(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // Label 8 resumes the scan on the cdr from prev.
                    return matchresult.interleave((Forzable)new PromiseFlowable((DelayedCallInterface)this, 8, new object[] { exp, iseg, prev, env, globals }));
                }
                exp = exp.cdr;
                itemLast.setEnd(exp);
            }
            return MatchFirstTypeAndName(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two elements, bound as Type1 and Name1.
        /// </summary>
        public Flowable MatchFirstTypeAndName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(SymbolNames.Type1, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.Name1, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Keeps FALSE once it is set; otherwise it stores EqualPredicate(Type1, Type2). For the
        /// pairs (t1,t1), (t2,t3), (t4,t4), the flag holds the first equality result, then FALSE,
        /// and stays FALSE afterwards, so a single mismatch decides the result.
        /// </summary>
        public Flowable UpdateSameSignature(Environment env, Globals globals)
        {
            return env.setVariable(SymbolNames.SameSignaturePredicate, (object)env.lookupVariable(SymbolNames.SameSignaturePredicate).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolNames.EqualPredicate).apply(((Flowable)env.lookupVariable(SymbolNames.Type1)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolNames.Type2)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
        }

        /// <summary>
        /// The outer form must have EPair as its functor.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null)
                {
                    return MatchPairElements(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Its first element must be a FunTypeMarker form, bound to ReturnType1 and Params1; label
        /// 7 then matches the remaining elements.
        /// </summary>
        public Flowable MatchPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil))
                {
                    return MatchFirstFunTypeFunctor(exp.car, cframe, env, globals).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Exactly one element must remain, and it must be a segment.
        /// </summary>
        public Flowable MatchSecondPairElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchOuterSegment(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchOuterSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is SegmentAtom)
                {
                    return MatchOuterSegmentContent(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// That segment must hold exactly one element, which must be an EPair form.
        /// </summary>
        public Flowable MatchOuterSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchInnerPairFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchInnerPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null)
                {
                    return MatchInnerPairElements(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Skips this EPair's first element without examining it, and requires exactly one element
        /// after it.
        /// </summary>
        public Flowable MatchInnerPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                }
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchInnerSegment(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// That second element must be a segment.
        /// </summary>
        public Flowable MatchInnerSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is SegmentAtom)
                {
                    return MatchInnerSegmentContent(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Again the segment must hold exactly one element, which must be an EPair form.
        /// </summary>
        public Flowable MatchInnerSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchInnermostPairFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchInnermostPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null)
                {
                    return MatchInnermostPairElements(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Skips this EPair's first element and requires exactly one more, which must be a
        /// FunTypeMarker form.
        /// </summary>
        public Flowable MatchInnermostPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                }
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return MatchSecondFunTypeFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchSecondFunTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.FunTypeMarker)) != null)
                {
                    return MatchSecondFunTypeOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Binds the innermost function type's two operands as ReturnType2 and Params2; any other
        /// operand count fails.
        /// </summary>
        public Flowable MatchSecondFunTypeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(SymbolNames.ReturnType2, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.Params2, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchFirstFunTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.FunTypeMarker)) != null)
                {
                    return MatchFirstFunTypeOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Binds the outer function type's two operands as ReturnType1 and Params1; any other
        /// operand count fails.
        /// </summary>
        public Flowable MatchFirstFunTypeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(SymbolNames.ReturnType1, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolNames.Params1, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Compares String applied to the spliced MemberName segment with Name. A mismatch returns
        /// FALSE; otherwise the InterfaceName part must also resolve to a VbUserType.
        /// </summary>
        public Flowable MemberNameMatches(Environment env, Globals globals)
        {
            return (object)env.lookupVariable(SymbolNames.EqualPredicate).apply(((Flowable)env.lookupVariable(SymbolNames.String)).apply(((Flowable)env.lookupVariable(SymbolNames.MemberName)).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolNames.Name)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.FALSE : InterfaceIsUserType(env, globals);
        }

        /// <summary>
        /// Entry keys must be strings; see MatchKeyString.
        /// </summary>
        public Flowable MatchEntryKey(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchKeyString(exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks up IdMarker(String(InterfaceName)) in the SymbolTable. It returns TRUE when the
        /// first result is a VbUserType, and FALSE otherwise.
        /// </summary>
        public Flowable InterfaceIsUserType(Environment env, Globals globals)
        {
            Sexp exp = MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.String).apply(env.lookupVariable(SymbolNames.InterfaceName).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            {
                if (!((matchresult = MatchUserType(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return Globals.TRUE;
                }
                else
                {
                    matchresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Passes cframe through unchanged when AMHelper.isType accepts expr as a VbUserType.
        /// </summary>
        public Flowable MatchUserType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!AMHelper.isType(SymbolNames.VbUserType, expr, env, globals))
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Non-string keys fail; a string key is split using its character list.
        /// </summary>
        public Flowable MatchKeyString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((object)exp is StringAtom)
                {
                    return MatchKeyChars(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// MatchInterfaceNameFrom takes the environment before the frame, the reverse of the other
        /// matchers' parameter order.
        /// </summary>
        public Flowable MatchKeyChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchInterfaceNameFrom(exp, exp, env, cframe, globals);
        }

        /// <summary>
        /// Tries each position for an underscore followed by an underscore-free rest, with
        /// InterfaceName bound in prev to the characters before the current position. For "A_B_C",
        /// the try at "_B_C" fails because "B_C" contains an underscore. The try at "_C" succeeds
        /// with InterfaceName=A_B and MemberName=C. "A_B" gives InterfaceName=A and MemberName=B,
        /// "_B" gives an empty InterfaceName, and a key with no underscore gives no frame.
        /// </summary>
        public Flowable MatchInterfaceNameFrom(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
        {
            Flowable matchresult = null;
            Frame prev = cframe;
            Flowable loopframe = cframe;
            SegmentAtom itemLast = new SegmentAtom(iseg, exp);
            // The InterfaceName binding goes into prev, which the underscore tries use; loopframe,
            // threaded through MatchAnyChar, does not carry this binding.
            prev = prev.addBinding(new Binding(SymbolNames.InterfaceName, (Flowable)itemLast));
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchUnderscoreAndMemberName(exp, prev, env, globals)) == KStream.theEmptyStream))
                {
                    // On success the frame is interleaved with label 3. That label consumes the
                    // current character from the original cframe and, via label 2, restarts this
                    // method one character further with a new InterfaceName segment.
                    return matchresult.interleave((Forzable)new PromiseFlowable((DelayedCallInterface)this, 3, new object[] { exp, iseg, cframe, env, globals }));
                }
                // MatchAnyChar returns the frame it is given, so the current character is consumed
                // here.
                if (!((loopframe = MatchAnyChar(exp.car, (Frame)loopframe, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (loopframe.isSingletonStream())
                    {
                        loopframe = (Frame)loopframe.getHead();
                    }
                    else
                    {
                        return loopframe.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 4, new object[] { exp, iseg, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // Widening itemLast after the advance makes the InterfaceName seen by the next try
                // end just before the new position.
                itemLast.setEnd(exp);
            }
            // At nil the underscore test fails, so a key that ends without a successful split
            // yields the empty stream.
            return MatchUnderscoreAndMemberName(exp, prev, env, globals);
        }

        /// <summary>
        /// Accepts any character and returns the frame unchanged.
        /// </summary>
        public Flowable MatchAnyChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Requires the current character to be the underscore atom, then matches the rest of the
        /// list as MemberName; a nil list or any other character fails.
        /// </summary>
        public Flowable MatchUnderscoreAndMemberName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.CharUnderscore)))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            return MatchMemberNameFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MemberName to the characters from the current position, widening the segment as
        /// each non-underscore character passes. The first underscore sends the remaining list to
        /// MatchEndOfMemberName, which fails because that list is not nil, so MemberName cannot
        /// contain an underscore. An underscore at the very end, as in "A_", gives an empty
        /// MemberName.
        /// </summary>
        public Flowable MatchMemberNameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prev = cframe;
            Flowable matchresult = null;
            SegmentAtom itemLast = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.MemberName, (Flowable)itemLast));
            while (!(exp == Compound.nil))
            {
                if (!((matchresult = MatchMemberNameChar(exp.car, prev, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (matchresult.isSingletonStream())
                    {
                        prev = (Frame)matchresult.getHead();
                    }
                    else
                    {
                        // When the character matcher returns several frames, label 1 resumes from
                        // the next character for each of them.
                        return matchresult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 1, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return MatchEndOfMemberName(exp, cframe, env, globals);
                }
                itemLast.setEnd(exp);
            }
            return MatchEndOfMemberName(exp, cframe, env, globals);
        }

        /// <summary>
        /// Rejects the underscore and lets any other character through with the frame unchanged.
        /// </summary>
        public Flowable MatchMemberNameChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(MatchMemberNameUnderscore(exp, cframe, env, globals) == KStream.theEmptyStream))
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with the cframe carrying MemberName only at the end of the list.
        /// </summary>
        public Flowable MatchEndOfMemberName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Matches only the underscore atom.
        /// </summary>
        public Flowable MatchMemberNameUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!exp.equalp((Sexp)VbUpgradeAtoms.CharUnderscore))
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Checks the MultipleHashtableMarker shape first; label 0 then binds Hsh to the whole exp
        /// for each resulting frame.
        /// </summary>
        public Flowable MatchMultipleHashtable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable pResult = null;
            pResult = MatchMultipleHashtableFunctor(exp, cframe, env, globals);
            return pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Hsh holds the entire marker form, not its operand; MatchHashtableSegment calls ToSegment
        /// on it.
        /// </summary>
        public Flowable BindHashtable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.Hsh, (Flowable)exp));
            return cframe;
        }

        public Flowable MatchMultipleHashtableFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.MultipleHashtableMarker)) != null)
                {
                    return MatchMultipleHashtableOperands(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Requires exactly one operand and binds nothing from it.
        /// </summary>
        public Flowable MatchMultipleHashtableOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Continuation dispatcher: label selects the step, state holds what that step saved when
        /// it was scheduled, and arg is the frame or value produced so far. Labels 19, 13 and 6 run
        /// a TRUE/FALSE guard in the environment adjoined with arg and keep arg when the result is
        /// not FALSE. The other labels resume a scan or a binding with arg as the new frame. An
        /// unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable cresult = null;
            switch (label)
            {
                // Resumes the underscore-free scan from the saved position, with arg as the frame.
                case 20:
                    cresult = MatchCharsWithoutUnderscoreFrom((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Guard for the module hashtable: runs EvaluateModuleEntry with Hsh adjoined.
                case 19:
                    {
                        Flowable pResult = null;
                        if ((pResult = EvaluateModuleEntry(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) == KStream.theEmptyStream)
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            if (pResult.isSingletonStream())
                            {
                                if (!(pResult == Globals.FALSE))
                                {
                                    return arg;
                                }
                                else
                                {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else
                            {
                                // When the guard gives several values, each one is filtered
                                // through label 18, which keeps the frame for every value that is
                                // not FALSE.
                                return pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 18, new object[] { arg }));
                            }
                        }
                    }
                case 18:
                    {
                        if (!(arg == Globals.FALSE))
                        {
                            return cresult = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                // Resumes the hashtable entry search one entry further, from the frame saved
                // before S1 was bound.
                case 17:
                    cresult = MatchHashtableEntriesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Binds S2 to the entries after the matched one.
                case 16:
                    cresult = BindEntryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Matches the entry's value elements once the key has passed the name guard.
                case 15:
                    cresult = MatchEntryValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Per-value filter for the several-valued results of FilterBySignature: a
                // non-FALSE value keeps the frame stored in state[0].
                case 14:
                    {
                        if (!(arg == Globals.FALSE))
                        {
                            return cresult = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                // Guard for the signature pattern: runs SameParameterCount with the function-type
                // bindings adjoined.
                case 13:
                    {
                        Flowable pResult = null;
                        if ((pResult = SameParameterCount(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) == KStream.theEmptyStream)
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            if (pResult.isSingletonStream())
                            {
                                if (!(pResult == Globals.FALSE))
                                {
                                    return arg;
                                }
                                else
                                {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else
                            {
                                // As with label 19, each value of a several-valued result is
                                // filtered through label 12, which keeps the frame.
                                return pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 12, new object[] { arg }));
                            }
                        }
                    }
                case 12:
                    {
                        if (!(arg == Globals.FALSE))
                        {
                            return cresult = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                // Adjoins the head of arg to the closure's own env field, because this state holds
                // only the globals.
                case 11:
                    {
                        Environment addjoinresult = env.adjoin((Frame)arg.getHead());
                        cresult = UpdateSameSignature(addjoinresult, (Globals)state[0]);
                        break;
                    }
                // Continues closure 1's binder by matching the second argument.
                case 10:
                    cresult = MatchSecondParameter((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Resumes the second argument's operand scan on the cdr from the saved frame.
                case 9:
                    cresult = MatchSecondArgOperandsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Resumes the first argument's operand scan on the cdr from the saved frame.
                case 8:
                    cresult = MatchFirstArgOperandsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Matches the rest of the outer EPair after its first function type has been
                // bound.
                case 7:
                    cresult = MatchSecondPairElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Guard for entry keys: runs MemberNameMatches with InterfaceName and MemberName
                // adjoined.
                case 6:
                    {
                        Flowable pResult = null;
                        if ((pResult = MemberNameMatches(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) == KStream.theEmptyStream)
                        {
                            return KStream.theEmptyStream;
                        }
                        else
                        {
                            if (pResult.isSingletonStream())
                            {
                                if (!(pResult == Globals.FALSE))
                                {
                                    return arg;
                                }
                                else
                                {
                                    return KStream.theEmptyStream;
                                }
                            }
                            else
                            {
                                // Likewise, each value of a several-valued MemberNameMatches
                                // result is filtered through label 5, which keeps the frame.
                                return pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 5, new object[] { arg }));
                            }
                        }
                    }
                case 5:
                    {
                        if (!(arg == Globals.FALSE))
                        {
                            return cresult = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                // Continues the interface-name scan with arg as the frame, using the closure's env
                // field.
                case 4:
                    cresult = MatchInterfaceNameFrom((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                    break;
                // After a successful split, consumes the current character from the saved cframe
                // and hands the remainder to label 2 for the next try.
                case 3:
                    cresult = MatchAnyChar(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]).flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 2, new object[] { ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4] }));
                    break;
                case 2:
                    cresult = MatchInterfaceNameFrom((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                    break;
                // Continues the member-name scan with arg as the frame.
                case 1:
                    cresult = MatchMemberNameFrom((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Binds Hsh to the saved marker form in each frame from the shape check.
                case 0:
                    cresult = BindHashtable((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return cresult;
        }

        /// <summary>
        /// Selects the body that apply runs: 0 for the name query, 1 for the parameter-pair update,
        /// 2 for the dot expression. Any other value leaves pResult null in apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; apply and call receive globals each time they run.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args with the selected body's binder, runs the body in env adjoined with the first
        /// binding frame, and returns its result. If binding fails, the result depends on exp:
        /// CallXOperator gives the empty stream, a SymbolAtom is returned as it is, and anything
        /// else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable pResult = null;
            Flowable evaluated_arg = null;
            switch (closureid)
            {
                case 1:
                    {
                        if (!((pResult = BindParameterPairArguments(args, env, globals)) == KStream.theEmptyStream))
                        {
                            // Outside a CallXOperator call only the first binding frame is used.
                            // Under CallXOperator, every binding frame goes through label 11 and
                            // the results come back as a stream.
                            if (!(exp == SymbolNames.CallXOperator))
                            {
                                evaluated_arg = UpdateSameSignature(env.adjoin((Frame)pResult.getHead()), globals);
                            }
                            else
                            {
                                evaluated_arg = pResult.flatmap((InternalFlowable)new ClosureFlowable((DelayedCallInterface)this, 11, new object[] { globals }));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        if (!((pResult = BindDotExpressionArgument(args, env, globals)) == KStream.theEmptyStream))
                        {
                            evaluated_arg = EvaluateColumnVisibility(env.adjoin((Frame)pResult.getHead()), globals);
                        }
                        break;
                    }
                case 0:
                    {
                        if (!((pResult = BindNameArgument(args, env, globals)) == KStream.theEmptyStream))
                        {
                            evaluated_arg = EvaluateImplementsInterfaceMember(env.adjoin((Frame)pResult.getHead()), globals);
                        }
                    }
                    break;
            }
            // Reached when binding succeeded; evaluated_arg holds the body's result.
            if (!(pResult == KStream.theEmptyStream))
            {
                return evaluated_arg;
            }
            else
            {
                // Under CallXOperator, a failed binding is an empty result rather than an error.
                if (exp == SymbolNames.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unevaluated.
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
        }

        /// <summary>
        /// A copy keeps closureid but takes the new environment; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(closureid, env, null);
        }
    }
}

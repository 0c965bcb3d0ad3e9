/*
 * Implements four closures of an interpreted migration routine, and apply picks one by closureid.
 * One returns an empty-string atom, one writes the InnerSubDecl variable, one reads it back, and
 * one computes the renamed form of the variable Name. apply checks the argument list against the
 * chosen closure's arity, adjoins the matched frame to the closure's environment and runs the body
 * there. The renaming closure defines RenName and RenResult in that environment. It takes
 * RenResult either from the Renames segment or from user-control reserved-name rules, and may then
 * append RenamedSuffix and record the pair in LocalRenames.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    /// <summary>
    /// Serializable closure whose body is selected by closureid; getcopy keeps the id, so a copy
    /// runs the same body against another environment.
    /// </summary>
    [System.Serializable()]
    public class FrameProcedure : ClosureAtom
    {
        /// <summary>
        /// Runs three statements in order because each reads what the previous one defined:
        /// RenName, then RenResult, then the event check that may extend RenResult. The final
        /// RenResult is returned.
        /// </summary>
        public Flowable ComputeRenamedName(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.RenName, MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.RenResult, env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? GetNameFromRenames(env, globals) : (env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.IsAReservedName).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)VbUpgradeAtoms.VbUserControlDottedPrefix).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? (((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.RenName)) : env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(((Sexp)VbUpgradeAtoms.RenamedSuffix).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            (env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.RenResult).crossCons(env.lookupVariable(MigrationSymbols.CurrentClassEvents).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Compound.nil : ApplyRenamedSuffix(env, globals)).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.RenResult);
        }

        /// <summary>
        /// Appends RenamedSuffix to RenResult, which ComputeRenamedName must already have defined.
        /// It then pushes the pair (Name, new RenResult) onto the front of LocalRenames, unless
        /// Type equals Segment(AmpVoid()).
        /// </summary>
        public Flowable ApplyRenamedSuffix(Environment env, Globals globals)
        {
            Flowable VBStmt1;

            env.setVariable(MigrationSymbols.RenResult, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.RenResult).crossCons(((Sexp)VbUpgradeAtoms.RenamedSuffix).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // VBStmt1 is the negation of the IsEqual test: TRUE exactly when Type differs from the
            // void segment.
            VBStmt1 = (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpVoid).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
            // Returns nil when no pair is recorded, otherwise the result of setVariable.
            return ((VBStmt1.getHead() == Globals.FALSE) ? (Flowable)Compound.nil : env.setVariable(MigrationSymbols.LocalRenames, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.RenResult).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.LocalRenames).crossCons(Compound.nil)), null, globals)));
        }

        /// <summary>
        /// Only the first entry of the Renames segment is examined.
        /// </summary>
        public Flowable GetNameFromRenames(Environment env, Globals globals)
        {
            Flowable result2;
            Sexp VBStmt3;
            Frame VBStmt4;
            Environment VBStmt5;

            VBStmt4 = PairFrame.nil;
            VBStmt3 = env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Compound.nil), null, globals).getHead();
            // The two-argument form ending in Globals.TRUE is tried first because the general
            // matcher would also accept it.
            result2 = MatchRenamesToTrue(VBStmt3, VBStmt4, env, globals);
            if (result2 != KStream.theEmptyStream)
            {
                VBStmt5 = env.adjoin((Frame)result2.getHead());
                // The matched frame binds only NewName, so looking up RenName reaches the value
                // ComputeRenamedName defined. The TRUE form therefore keeps the table-derived
                // name.
                return VBStmt5.lookupVariable(MigrationSymbols.RenName);
            }
            result2 = MatchRenamesTo(VBStmt3, VBStmt4, env, globals);
            if (result2 != KStream.theEmptyStream)
            {
                VBStmt5 = env.adjoin((Frame)result2.getHead());
                // Any other AmpRenamesTo entry yields its first argument as the new name.
                return VBStmt5.lookupVariable(MigrationSymbols.NewName);
            }
            // An entry that neither matcher accepts aborts with OutOfTheLanguageException.
            throw new OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseKeyword);
        }

        /// <summary>
        /// Returns the empty stream unless wfeFunctorCheckExpression returns non-null for exp and
        /// AmpRenamesTo. That result is cast to Compound, and its cdr holds the arguments.
        /// </summary>
        public Flowable MatchRenamesTo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp VBStmt1;
            Compound VBStmt2;

            VBStmt1 = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpRenamesTo);
            if (VBStmt1 != null)
            {
                VBStmt2 = ((Compound)VBStmt1);
                return MatchRenamesToArgs(VBStmt2.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument: the first binds NewName and the rest go to
        /// MatchRenamesToRest. For example, (AmpRenamesTo "Bar" a b) binds NewName to "Bar".
        /// </summary>
        public Flowable MatchRenamesToArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound VBStmt3;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NewName, exp.car));
                VBStmt3 = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRenamesToRest(VBStmt3, VBStmt3, cframe, env, globals);
        }

        public Flowable MatchRenamesToRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Always succeeds, binding VbctrlFlag to a segment of the remaining arguments, such as
            // (a b). An empty rest gives an empty segment.
            return cframe.addBinding(new Binding(MigrationSymbols.VbctrlFlag, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Same functor check as MatchRenamesTo, but the arguments go to the stricter two-argument
        /// matcher.
        /// </summary>
        public Flowable MatchRenamesToTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp VBStmt1;
            Compound VBStmt2;

            VBStmt1 = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpRenamesTo);
            if (VBStmt1 != null)
            {
                VBStmt2 = ((Compound)VBStmt1);
                return MatchRenamesToTrueArgs(VBStmt2.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches exactly two arguments whose second is equalp to Globals.TRUE, binding the first
        /// to NewName. Any other length or second value gives the empty stream.
        /// </summary>
        public Flowable MatchRenamesToTrueArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NewName, exp.car));
                exp = exp.cdr;
                if (!(exp.car.equalp((Sexp)Globals.TRUE)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument: the test rejects nil and any list with a second element.
        /// The single value is bound to NewValue in a fresh frame.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame VBStmt1;
            VBStmt1 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                VBStmt1 = VBStmt1.addBinding(new Binding(MigrationSymbols.NewValue, exp.car));
                return VBStmt1;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Stores the value bound by MatchSingleArgument into InnerSubDecl, which closure 1 reads
        /// back through GetInnerSubDecl.
        /// </summary>
        public Flowable SetInnerSubDecl(Environment env, Globals globals)
        {
            return env.setVariable(MigrationSymbols.InnerSubDecl, env.lookupVariable(MigrationSymbols.NewValue));
        }

        public Flowable GetInnerSubDecl(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.InnerSubDecl);
        }

        public Flowable GetEmptyString(Environment env, Globals globals)
        {
            return VbUpgradeAtoms.EmptyString;
        }
        /// <summary>
        /// Selects the body apply runs: 0 returns the empty string, 1 reads InnerSubDecl, 2 writes
        /// it, and 3 computes the renamed name.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the base environment are kept.
        /// </summary>
        public FrameProcedure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // cframe doubles as the match result: a frame on success, or KStream.theEmptyStream
            // when the arguments do not fit the closure's arity.
            Flowable result = null;
            Flowable cframe = null;
            switch (closureid)
            {
                // Closures 3, 1 and 0 take no arguments, so any non-empty argument list makes the
                // call fail to match.
                case 3:
                    if (args == Compound.nil)
                    {
                        cframe = PairFrame.nil;
                        result = ComputeRenamedName(env.adjoin((Frame)cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Closure 2 takes exactly one argument, which MatchSingleArgument binds as
                    // NewValue.
                    cframe = MatchSingleArgument(args, env, globals);
                    if (cframe != KStream.theEmptyStream)
                    {
                        result = SetInnerSubDecl(env.adjoin((Frame)cframe.getHead()), globals);
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        cframe = PairFrame.nil;
                        result = GetInnerSubDecl(env.adjoin((Frame)cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        cframe = PairFrame.nil;
                        result = GetEmptyString(env.adjoin((Frame)cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // On an arity mismatch, a call through Callxoperator yields the empty stream. A
            // SymbolAtom expression is returned as it is, and anything else raises
            // OutOfTheLanguageException.
            if (cframe == KStream.theEmptyStream)
            {
                if (exp == MigrationSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Globals is passed as null because the constructor ignores it.
            return new FrameProcedure(closureid, env, null);
        }
    }
}

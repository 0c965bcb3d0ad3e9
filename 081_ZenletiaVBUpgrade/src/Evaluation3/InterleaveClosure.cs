/*
 * Decides how the parameters of a call are upgraded. When the CallParams segment is not empty, it
 * maps a new closure over it. If that pass sets the AddEwi flag, it logs a not-upgraded message
 * and hands the resulting Ewi to StatementsControl as a pre-statement. The steps share state only
 * through the Environment, by defining and reading variables such as AddEwi, ParamType, PSymbol,
 * PTypeType and PType, so each step must run after the steps that define what it reads. A second
 * path binds a one-element list to PSymbol, resolves its type through the symbol table, and tests
 * the resolved name against a fixed set of VbNameTable names using interleaved match streams.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using SXP = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using FLW = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using PF = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Evaluation3
{
    public partial class InterleaveClosure : ClosureAtom
    {
        /// <summary>
        /// Entry step for parameter handling. It returns TRUE at once when the CallParams segment
        /// is empty, and otherwise continues to MapParams, whose result becomes this method's
        /// result.
        /// </summary>
        public FLW CheckParams(Environment env, Globals globals)
        {
            FLW temp_unary_1;
            // IsEmptySegment is applied to a one-element argument list holding the CallParams
            // value. Its head is compared with FALSE, and temp_unary_1 receives the logical
            // negation. For example, an empty segment gives a non-FALSE head, so temp_unary_1
            // becomes FALSE.
            if (((env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(((env.lookupVariable(WellKnownSymbols.CallParams).crossCons(Compound.nil) as FLW) as FLW), null, globals) as FLW).getHead() != Globals.FALSE))
            {
                FLW tempb_1 = Globals.FALSE;
                temp_unary_1 = tempb_1;
            }
            else
            {
                temp_unary_1 = Globals.TRUE;
            }

            // A FALSE temp_unary_1 here means the segment was empty, so nothing needs mapping and
            // the step succeeds with TRUE.
            if (((temp_unary_1 as FLW).getHead() == Globals.FALSE))
            {
                return Globals.TRUE;
            }
            else return MapParams(env, globals);
        }

        /// <summary>
        /// Resets the AddEwi flag to FALSE and ParamType to VbNameTable.EmptyString, then applies
        /// MapSegment to a new InterleaveClosure built with index 4 and to CallParams. Each
        /// defineVariable and the map call are forced with forceAllSolutions, so the definitions
        /// and every mapped call take effect before the flag is read. Because the flag is reset
        /// first, only a change made during this mapping pass can lead to logging.
        /// </summary>
        public FLW MapParams(Environment env, Globals globals)
        {
            (env.defineVariable(WellKnownSymbols.AddEwi, Globals.FALSE) as FLW).forceAllSolutions();
            (env.defineVariable(WellKnownSymbols.ParamType, VbNameTable.EmptyString) as FLW).forceAllSolutions();
            (env.lookupVariable(WellKnownSymbols.MapSegment).apply((new InterleaveClosure(4,env,globals).crossCons(env.lookupVariable(WellKnownSymbols.CallParams).crossCons(Compound.nil)) as FLW), null, globals) as FLW).forceAllSolutions();
            // AddEwi is looked up again after mapping, not captured earlier, so any value set
            // during the MapSegment pass is what decides whether LogNotUpgraded runs.
            if (((env.lookupVariable(WellKnownSymbols.AddEwi) as FLW).getHead() == Globals.FALSE))
            {
                return Globals.TRUE;
            }
            else return LogNotUpgraded(env, globals);
        }

        /// <summary>
        /// Builds the argument list LogmWasNotUpgraded, HashMaskText, ParamType, the result of
        /// GetStr called with no arguments, and CurrentModuleName, in that order, and passes it to
        /// LogAndGetEwi. The result is stored as Ewi and forced so the logging happens now.
        /// ParamType holds whatever the mapping pass left in it, which is the empty string if
        /// nothing changed it.
        /// </summary>
        public FLW LogNotUpgraded(Environment env, Globals globals)
        {
            (env.defineVariable(WellKnownSymbols.Ewi, env.lookupVariable(WellKnownSymbols.LogAndGetEwi).apply(((env.lookupVariable(WellKnownSymbols.LogmWasNotUpgraded).crossCons((VbNameTable.HashMaskText as SXP).crossCons(env.lookupVariable(WellKnownSymbols.ParamType).crossCons(env.lookupVariable(WellKnownSymbols.GetStr).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentModuleName).crossCons(Compound.nil)))))) as FLW), null, globals)) as FLW).forceAllSolutions();
            // Sends AddPreStats to the StatementsControl object with Ewi as its only argument, and
            // returns that stream as the result of the whole CheckParams chain.
            return MUtils.the_sexecuting(WellKnownSymbols.AddPreStats, env.lookupVariable(WellKnownSymbols.StatementsControl)).apply(env.lookupVariable(WellKnownSymbols.Ewi).crossCons(Compound.nil) as FLW, null, globals);
        }

        /// <summary>
        /// Matches a list of exactly one element and binds that element to PSymbol. For example,
        /// (x) yields a frame with PSymbol bound to x, while () and (x y) yield the empty stream.
        /// The frame is returned directly as the single solution.
        /// </summary>
        public FLW BindParamSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame tempenv_1 = PairFrame.nil;
            {
                bool temp_unary_2;
                // An empty list counts as a mismatch, so exp.cdr is read only when exp is not nil.
                if ((exp == Compound.nil))
                {
                    temp_unary_2 = true;
                }
                else
                {
                    // A non-nil cdr means a second element exists, which also counts as a
                    // mismatch.
                    temp_unary_2 = exp.cdr != Compound.nil;
                }

                if ((temp_unary_2) == false)
                {
                    // The binding is added to a fresh PairFrame.nil rather than to the
                    // environment, so the returned frame holds only PSymbol.
                    tempenv_1 = tempenv_1.addBinding(new Binding(WellKnownSymbols.PSymbol, exp.car));
                    return tempenv_1;
                }
                else return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resolves the type of PSymbol in three steps whose order matters. First, PTypeType comes
        /// from GetType on the symbol table. Then PType comes from GetCompleteName on PTypeType,
        /// and ParentType comes from GetAncestorAllSources on PTypeType. Both later steps read
        /// PTypeType, so it must be defined and forced first.
        /// </summary>
        public FLW ResolveParamType(Environment env, Globals globals)
        {
            (env.defineVariable(WellKnownSymbols.PTypeType, MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.PSymbol).crossCons(Compound.nil) as FLW, null, globals)) as FLW).forceAllSolutions();
            (env.defineVariable(WellKnownSymbols.PType, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.PTypeType).crossCons(Compound.nil) as FLW, null, globals)) as FLW).forceAllSolutions();
            (env.defineVariable(WellKnownSymbols.ParentType, env.lookupVariable(WellKnownSymbols.GetAncestorAllSources).apply(env.lookupVariable(WellKnownSymbols.PTypeType).crossCons(Compound.nil) as FLW, null, globals)) as FLW).forceAllSolutions();
            // When the complete type name matches none of the listed names, the step ends with
            // TRUE. Otherwise control passes to InitializeBindings.
            if (((IsKnownType(env, globals) as FLW).getHead() == Globals.FALSE))
            {
                return Globals.TRUE;
            }
            else return InitializeBindings(env, globals);
        }

        /// <summary>
        /// Tests only the first solution of PType against MatchTypeName, starting from an empty
        /// frame. Any solution from the matcher means TRUE, and the empty stream means FALSE, so
        /// the bindings of the match are discarded.
        /// </summary>
        public FLW IsKnownType(Environment env, Globals globals)
        {
            SXP temp_unary_3 = env.lookupVariable(WellKnownSymbols.PType).getHead() as SXP;
            FLW tempa_1 = null;
            var tempenv_2 = PairFrame.nil;
            // The match result is compared by reference with KStream.theEmptyStream. That is the
            // value each name matcher below returns on a mismatch.
            if (((tempa_1 = MatchTypeName(temp_unary_3, tempenv_2, env, globals) as FLW) != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                tempa_1 = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Combines two alternatives over the same expression and frame. MatchKeyword19 is
        /// evaluated now, and its stream is interleaved with a GenericPromise for index 104 that
        /// carries the same four arguments, so solutions from both branches appear in one stream.
        /// </summary>
        public FLW MatchTypeName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            var tempframe_1 = cframe;
            FLW tempsol_1 = null;
            tempsol_1 = MatchKeyword19(exp, cframe, env, globals) as FLW;
            // tempframe_1 holds the incoming cframe, so the promised branch starts from the same
            // frame as the first branch.
            return tempsol_1.interleave(new GenericPromise(this, 104, new object[] { exp, tempframe_1, env, globals }));
        }

        /// <summary>
        /// Each name matcher compares the whole expression with one VbNameTable entry using equalp.
        /// On a match it returns the incoming frame unchanged as a single solution that adds no
        /// bindings. On a mismatch it returns the empty stream.
        /// </summary>
        public FLW MatchExpressFreightIndexImdlName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ExpressFreightIndexImdlName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchExpressFreightIndexName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ExpressFreightIndexName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchExpressDwFreightIndexName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ExpressDwFreightIndexName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchExpressCompanySelectorName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ExpressCompanySelectorName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchExpressCityStateEName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ExpressCityStateEName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrWareRepFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrWareRepFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrWareFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrWareFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrVoucherFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrVoucherFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrVesselFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrVesselFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrVendFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrVendFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// MatchChrTextName follows the same whole-value equalp test as the Find matchers. A
        /// partial or prefix match against ChrTextName still yields the empty stream.
        /// </summary>
        public FLW MatchChrTextName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrTextName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrSttcCodeFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrSttcCodeFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrStateQuoteName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrStateQuoteName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrSsoFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrSsoFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrSicCodeName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrSicCodeName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrRecruitFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrRecruitFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrReceiptFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrReceiptFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrRailQFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrRailQFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrQuoteFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrQuoteFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrPurchOrderName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrPurchOrderName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrOrderFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrOrderFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrMastFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrMastFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrManufacturerName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrManufacturerName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrLoadFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrLoadFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrLetterFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrLetterFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrInvoiceFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrInvoiceFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrInvEquipFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrInvEquipFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrIntroFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrIntroFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrIntlReportFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrIntlReportFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrInsurerFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrInsurerFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// As with every matcher here, a match leaves cframe as it was, so a caller can tell
        /// matched names apart only by which matcher produced the solution.
        /// </summary>
        public FLW MatchChrFieldName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrFieldName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrFaxNoteFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrFaxNoteFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public FLW MatchChrEmpFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrEmpFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Last of the name matchers. Adding a name means adding a method of this same shape and
        /// including it in the matcher chain.
        /// </summary>
        public FLW MatchChrDecafFindName(SXP exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(VbNameTable.ChrDecafFindName as SXP) == false)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
    }
}

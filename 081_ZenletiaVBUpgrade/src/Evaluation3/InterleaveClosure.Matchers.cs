/*
 * Matches an expression against one fixed name from VbNameTable for each method. Every method
 * takes an expression and a frame and calls exp.equalp on a single VbNameTable field. If the two
 * are equal, it returns the frame it was given, unchanged and not extended, as the success result.
 * Otherwise it returns KStream.theEmptyStream as the no-match result. The methods share no state
 * and none depends on another, so they can be called in any order and any number of times.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Evaluation3
{
    [Serializable]
    public partial class InterleaveClosure : ClosureAtom
    {
        /// <summary>
        /// Returns cframe only when exp equals VbNameTable.ChrCustRepFindName. For example, passing
        /// that same name yields the caller's frame, while passing the ChrCustFindName value yields
        /// the empty stream, unless those two fields hold equal values. Because a matching frame
        /// comes back as is, the caller keeps whatever bindings it already carried.
        /// </summary>
        public Flowable MatchKeyword1(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCustRepFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Same test against ChrCustFindName. Since equalp is called on exp, a null exp throws here
        /// rather than counting as a failed match.
        /// </summary>
        public Flowable MatchKeyword2(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCustFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword3(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCtmsFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for ChrCostQuoteFindName. The result is either the caller's own frame object or
        /// the shared empty-stream instance, never a fresh object.
        /// </summary>
        public Flowable MatchKeyword4(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCostQuoteFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword5(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrConvertMetricName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword6(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrClaimFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for ChrCityStateName. This field is separate from CityStateEName, tested by
        /// MatchKeyword192, so whether one exp can satisfy both depends on those two stored values.
        /// </summary>
        public Flowable MatchKeyword7(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCityStateName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword8(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrUnicodeTextBoxName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword9(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCheckFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword10(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCarrFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for ChrCanGetFindName. The number in this method's name is out of sequence with
        /// its neighbours, so callers must refer to it by its exact name.
        /// </summary>
        public Flowable MatchKeyword112(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrCanGetFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword12(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrBranchFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword132(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ChrBidFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for UserControlOneName. As in the other matchers, equality is decided entirely
        /// by exp.equalp, so the kind of equality comes from the Sexp type.
        /// </summary>
        public Flowable MatchKeyword14(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.UserControlOneName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for FreightIndexImdlName. The frame is passed through rather than copied, so
        /// any later change to it is visible to every holder of the result.
        /// </summary>
        public Flowable MatchKeyword152(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.FreightIndexImdlName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for FreightIndexName, a field separate from FreightIndexImdlName and
        /// DwFreightIndexName.
        /// </summary>
        public Flowable MatchKeyword16(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.FreightIndexName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword172(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.DwFreightIndexName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword18(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.CompanySelectorName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for CityStateEName.
        /// </summary>
        public Flowable MatchKeyword192(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.CityStateEName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword20(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.WareRepFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword21(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.WareFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword22(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.VoucherFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword23(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.VesselFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword24(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.VendFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for TextName. A duplicate of a name held in another field would let more than
        /// one matcher accept the same exp, since nothing here enforces distinct values.
        /// </summary>
        public Flowable MatchKeyword25(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.TextName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword26(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.SttcCodeFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword27(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.StateQuoteName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword28(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.SsoFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword29(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.SicCodeName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword30(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.RecruitFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword31(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ReceiptFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for RailQFindName and otherwise yields the empty stream.
        /// </summary>
        public Flowable MatchKeyword32(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.RailQFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword33(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.QuoteFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword34(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.PurchOrderName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword35(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.OrderFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword36(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.MastFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword37(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.ManufacturerName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for LoadFindName.
        /// </summary>
        public Flowable MatchKeyword38(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.LoadFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword39(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.LetterFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword40(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.InvoiceFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword41(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.InvEquipFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword42(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.IntroFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword43(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.IntlReportFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword44(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.InsurerFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for FieldName. Both possible results have the declared Flowable type, so
        /// callers handle matches and non-matches through one return type.
        /// </summary>
        public Flowable MatchKeyword45(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.FieldName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword46(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.FaxNoteFindName)) ? cframe : KStream.theEmptyStream; }
        public Flowable MatchKeyword47(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.EmpFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for DecafFindName.
        /// </summary>
        public Flowable MatchKeyword48(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.DecafFindName)) ? cframe : KStream.theEmptyStream; }
        /// <summary>
        /// Succeeds for CustRepFindName. This is a different field from ChrCustRepFindName in
        /// MatchKeyword1, so a given exp may satisfy one, both or neither, depending on the two
        /// stored values.
        /// </summary>
        public Flowable MatchKeyword49(Sexp exp, Frame cframe, Environment env, Globals globals)
        { return (exp.equalp(VbNameTable.CustRepFindName)) ? cframe : KStream.theEmptyStream; }
    }
}

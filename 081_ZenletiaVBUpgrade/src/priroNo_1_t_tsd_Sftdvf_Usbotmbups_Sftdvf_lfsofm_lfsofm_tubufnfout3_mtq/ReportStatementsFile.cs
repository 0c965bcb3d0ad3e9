/*
 * Sets up the report statement definitions in one evaluator environment. initialize first runs
 * InitializeDefinitions, which makes a few base bindings in env, applies whatever env binds to
 * ReportSymbols.Segment and returns that result to be forced. initialize then hands each symbol in
 * a fixed sequence of ReportSymbols symbols to a constructor helper, with the same env and
 * globals. Each returned Flowable is forced with forceAllSolutions before the next call starts.
 * Every definition goes into the one env passed in, so a symbol defined by an earlier call is
 * already in env when a later helper runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{

	using env = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

	using System;
	using ListTypeConstructor2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.ListTypeConstructor2;
	using PairTypeConstructor = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.PairTypeConstructor;
	using TupleTypeConstructor = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.TupleTypeConstructor;
	using UnaryTypeConstructor = Zenletia.VBUpgrade.soltaRix.UnaryTypeConstructor;

	/// <summary>
	/// Serializable FileBase subclass with no fields of its own; what initialize builds is stored
	/// in the env and globals passed in, not in the instance.
	/// </summary>
	[Serializable()]
	public class ReportStatementsFile:Zenletia.Kablok.Runtime.utils.FileBase{
		/// <summary>
		/// Fills env with the report definitions, one statement at a time. Each helper returns a
		/// Flowable that is forced with forceAllSolutions before the next line starts. An exception
		/// from any helper stops the sequence and leaves the symbols defined so far in env.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{InitializeDefinitions(env, globals).forceAllSolutions();
// InitializeDefinitions was run and forced on the line above, so the DeffIdentation and
// EvalDepthFirst bindings it makes are in env before any helper here receives env.
EmptyStreamConstructor.DefineEmpty(ReportSymbols.ReportObjectKeyword, env, globals).forceAllSolutions();
ConsStreamConstructor.DefineCons(ReportSymbols.ReportKeyword, env, globals).forceAllSolutions();
CarStreamConstructor.DefineCar(ReportSymbols.RptInitialize, env, globals).forceAllSolutions();
NullaryStreamConstructor.DefineNullary(ReportSymbols.ScreenKeyword, env, globals).forceAllSolutions();
// The next four helpers come from other namespaces through the using aliases at the top; the rest
// are named without an alias. All of them take the same (symbol, env, globals) arguments.
TupleTypeConstructor.RegisterTupleType(ReportSymbols.RptBottomMargin, env, globals).forceAllSolutions();
ListTypeConstructor2.DefineListInstance(ReportSymbols.RptRightMargin, env, globals).forceAllSolutions();
PairTypeConstructor.DefinePair(ReportSymbols.RptPageLength, env, globals).forceAllSolutions();
UnaryTypeConstructor.RegisterUnaryConstructor(ReportSymbols.RptPrintDefault, env, globals).forceAllSolutions();
// Fifth down to First are registered in that descending order, each with its own ReportSymbols
// symbol; reordering these lines changes the order in which the symbols are defined in env.
FifthTypeConstructor.DefineFifthInEnvironment(ReportSymbols.FirstHeaderLines, env, globals).forceAllSolutions();
FourthTypeConstructor.DefineFourthInEnvironment(ReportSymbols.HeaderLines, env, globals).forceAllSolutions();
ThirdTypeConstructor.DefineThirdInEnvironment(ReportSymbols.TrailerLines, env, globals).forceAllSolutions();
SecondTypeConstructor.DefineSecondInEnvironment(ReportSymbols.GlobalAggregatesUse, env, globals).forceAllSolutions();
FirstTypeConstructor.DefineFirstInEnvironment(ReportSymbols.RptNeedSort, env, globals).forceAllSolutions();
// Four pattern helpers, each registered with one Rpt symbol; as on every line here, the returned
// Flowable is not kept once it has been forced.
MergePatternConstructor.RegisterMergePattern(ReportSymbols.RptReportFields, env, globals).forceAllSolutions();
ShufflePatternConstructor.RegisterShufflePattern(ReportSymbols.RptReportFieldsTypes, env, globals).forceAllSolutions();
RotatePatternConstructor.RegisterRotatePattern(ReportSymbols.RptReportFieldSizes, env, globals).forceAllSolutions();
ReversePatternConstructor.RegisterReversePattern(ReportSymbols.RptOrderGroups, env, globals).forceAllSolutions();
NullaryConstructor.DefineNullary(ReportSymbols.RptOrderGroup, env, globals).forceAllSolutions();
UnwrapConstructor.DefineUnwrap(ReportSymbols.RptOrderGroupsUsed, env, globals).forceAllSolutions();
MapConstructor.DefineMap(ReportSymbols.RptOnEveryRow, env, globals).forceAllSolutions();
FlatMapConstructor.DefineFunctor(ReportSymbols.RptOnFirstHeader, env, globals).forceAllSolutions();
// The Install…Form helpers follow, through ThunkStreamConstructor, with the same arguments as the
// Define and Register helpers above.
SecondArgFormConstructor.InstallSecondArgForm(ReportSymbols.RptPause, env, globals).forceAllSolutions();
PairFormConstructor.InstallPairForm(ReportSymbols.RptPrintFile, env, globals).forceAllSolutions();
SingleArgFormConstructor.InstallSingleArgForm(ReportSymbols.RptTerminate, env, globals).forceAllSolutions();
SegmentFormConstructor.InstallSegmentForm(ReportSymbols.RptSendRow, env, globals).forceAllSolutions();
DelayedFormConstructor.InstallDelayedForm(ReportSymbols.RptCurrentLineNumber, env, globals).forceAllSolutions();
ThunkStreamConstructor.InstallThunkStreamForm(ReportSymbols.RptCurrentPageNumber, env, globals).forceAllSolutions();
// The last two registrations, ternary then binary; once BinaryTypeConstructor's result is forced,
// initialize returns.
TernaryTypeConstructor.DefineTernary(ReportSymbols.RptFetchParameterValue, env, globals).forceAllSolutions();
BinaryTypeConstructor.DefineBinary(ReportSymbols.RptIsCurrentGroup, env, globals).forceAllSolutions();
			// The constant 1 is the only value returned, so failure shows up as an exception
			// rather than as a different return code.
			return (1);
		}
		/// <summary>
		/// Makes the base bindings and returns a Flowable for initialize to force. Among the forced
		/// Compound.nil statements, it binds DeffIdentation to StringConstants.TextAtom. It then
		/// binds EvalDepthFirst twice in a row: first to a RuleClosure with id 0, then to one with
		/// id 1, both capturing this env and globals. How the second definition relates to the
		/// first is decided by defineVariable. These defineVariable results are forced too, so the
		/// bindings are in place before the return statement runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.DeffIdentation, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) StringConstants.TextAtom))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.EvalDepthFirst, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(0, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ReportSymbols.EvalDepthFirst, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(1, env, globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// Applies whatever env binds to ReportSymbols.Segment to the empty list, with a null
			// exp. The Flowable it returns is not forced here but by the first line of initialize.
			return (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(ReportSymbols.Segment)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
		}
	}

}

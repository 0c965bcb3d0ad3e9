/*
 * Builds an upgrade stubs unit and hands it to the SaveExtraFile function, and orders stub members
 * by name, through four closure bodies chosen by closureid. apply checks the argument count,
 * adjoins a frame of bindings to the captured environment and runs the matching body: id 0 sorts
 * Members with a fresh id-1 closure as comparator, id 1 pattern-matches two members and compares
 * their names, id 2 merges earlier results, generates classes and saves the unit under TargetPath,
 * and id 3 returns UpgradeConstants.EmptyString. The bodies share state only through the
 * Environment, defining and reading variables keyed by SymbolAtoms, and force each side-effecting
 * step with forceAllSolutions before the next step reads it. Multi-valued results are chained
 * through flatmap and interleave with numbered continuations that call dispatches back into this
 * class.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[System.Serializable()]
	public class PatternMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body of closure 3, which apply calls after receiving an empty argument list. It ignores
		/// env and globals and yields the UpgradeConstants.EmptyString value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return UpgradeConstants.EmptyString;
		}
		/// <summary>
		/// Argument binder for closure 2. The test accepts exactly one argument: exp must be
		/// non-nil and its cdr nil. For (p) it returns a frame binding TargetPath to p. For () or
		/// (p q) it returns the empty stream, which apply treats as an argument mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TargetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The frame itself is returned as the Flowable; apply takes its getHead() and
				// casts it back to a Frame before adjoining it.
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 2, run with TargetPath bound. IsThereStubs is defined from
		/// StubIsThereStubClasses and then replaced by the value reduced through continuation 10.
		/// When the reduced head is FALSE the closure returns TRUE and writes nothing; otherwise it
		/// returns the result of EvaluateGuardedBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.IsThereStubs, env.lookupVariable(SymbolAtoms.StubIsThereStubClasses).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// flatmap runs ReduceCondition (label 10) on each value of IsThereStubs. A non-FALSE
			// value passes through unchanged. A FALSE value becomes TRUE when SharedFiles is not
			// an empty segment, so shared files alone are enough to continue. A symbolic value
			// throws. forceAllSolutions completes this before the test below reads the variable.
			env.setVariable(SymbolAtoms.IsThereStubs, env.lookupVariable(SymbolAtoms.IsThereStubs).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{env, globals}))).forceAllSolutions();
			// Only the first value of IsThereStubs is tested, by reference against Globals.FALSE.
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsThereStubs).getHead()) == ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateGuardedBody(env, globals);
		}
		/// <summary>
		/// Saves the stubs unit after preparing it, in this order. It reads the current project's
		/// option under UpgradeConstants.SolutionFileKey into SolName and calls
		/// QualaraProjectInfoSetAddRefToSolutionPrj when that option is set. It then merges the
		/// results saved earlier for TargetPath, generates Classes (optionally extended by
		/// GlobalInterfacesStubsAddClasses), wraps them in a %unit form and passes it to
		/// SaveExtraFile. Every step before the last is forced, so its effects on the environment
		/// are complete before a later step reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.SolName, env.lookupVariable(SymbolAtoms.QualaraProjectInfoGetOption).apply(env.lookupVariable(SymbolAtoms.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(UpgradeConstants.SolutionFileKey.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// temp is the negated null? test on SolName: FALSE when SolName is null, TRUE
			// otherwise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp;
			if (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.SolName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				temp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else
				temp = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// temp2 is TRUE only when SolName is non-null and not equal? to
			// UpgradeConstants.EmptyString. A null SolName yields FALSE without calling equal?, so
			// the second test only sees non-null names.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2;
			if (temp.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			if (env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.SolName).crossCons(UpgradeConstants.EmptyString.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				temp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				temp2 = temp;
			} else
				temp2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else
				temp2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			(temp2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolAtoms.QualaraProjectInfoSetAddRefToSolutionPrj).apply(env.lookupVariable(SymbolAtoms.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(UpgradeConstants.OneInteger.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// When temp2 is TRUE, the step above has called
			// QualaraProjectInfoSetAddRefToSolutionPrj with the project and
			// UpgradeConstants.OneInteger; when it is FALSE, that step yields TRUE and calls
			// nothing. ProcessMatchedFrame merges earlier saved classes and enums. Forcing it here
			// completes the merge before StubGenerateClasses is called. If the loaded value lacks
			// the expected Epair shape, nothing is merged.
			ProcessMatchedFrame(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.Classes, env.lookupVariable(SymbolAtoms.StubGenerateClasses).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsGlobalInterfacesEnabled).getHead()) == ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolAtoms.Classes, env.lookupVariable(SymbolAtoms.GlobalInterfacesStubsAddClasses).apply(env.lookupVariable(SymbolAtoms.Classes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Classes now holds StubGenerateClasses' result, replaced by
			// GlobalInterfacesStubsAddClasses applied to it when IsGlobalInterfacesEnabled is not
			// FALSE. SaveExtraFile is only looked up here; it is applied at the end, after the
			// unit exists.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable saveExtraFile = env.lookupVariable(SymbolAtoms.SaveExtraFile);
			// The target is TargetPath followed by UpgradeConstants.StubFolderPath, joined by the
			// StringAppend function with nothing inserted between them here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetFile = env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.TargetPath).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.StubFolderPath).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stubsUnit;
			// GenerateCSharp decides where the classes go. When it is not FALSE, they are appended
			// inside the package: (%unit namespaces (%package UpgradeStubsName c1 c2)). Otherwise
			// they follow the package as siblings: (%unit namespaces (%package UpgradeStubsName)
			// c1 c2). With two classes, %unit gets two arguments in the first case and four in the
			// second.
			if (env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				stubsUnit = env.lookupVariable(SymbolAtoms.PercentUnit).apply(env.lookupVariable(SymbolAtoms.StubGenerateNamespaces).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentPackage).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.UpgradeStubsName).crossCons(env.lookupVariable(SymbolAtoms.Classes).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentUnit = env.lookupVariable(SymbolAtoms.PercentUnit);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable namespaces = env.lookupVariable(SymbolAtoms.StubGenerateNamespaces).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentPackage = env.lookupVariable(SymbolAtoms.PercentPackage);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound packageArgs;
				// The one-element argument list (UpgradeStubsName) for %package is built on first
				// use and stored in UpgradeConstants.CompoundSlot02. Every later call in this
				// branch reuses that same Compound instance.
				if (UpgradeConstants.CompoundSlot02 != null)
				{
					packageArgs = UpgradeConstants.CompoundSlot02;
				}
				else
				{
					packageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.UpgradeStubsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeConstants.CompoundSlot02 = packageArgs;
				}
				// crossAppend splices Classes after the package, so each class becomes its own
				// argument of %unit rather than an argument of %package.
				stubsUnit = percentUnit.apply(namespaces.crossCons(percentPackage.apply(packageArgs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Classes).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// SaveExtraFile receives five arguments in this order: the target path, TRUE,
			// UpgradeStubsName, the unit and TRUE. Its result is the result of the whole closure.
			return saveExtraFile.apply(targetFile.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeConstants.UpgradeStubsName).crossCons(stubsUnit.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Loads the saved results for TargetPath with StubLoadPreviousResults and matches only the
		/// first value. An Epair form with exactly two arguments binds them as TmpStubClasses and
		/// TmpStubEnums in a new frame, and RunBodyStream merges them. Any other shape returns
		/// Compound.nil and merges nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchedFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @base = env.lookupVariable(SymbolAtoms.StubLoadPreviousResults).apply(env.lookupVariable(SymbolAtoms.TargetPath).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assertion;
			if ((assertion = MatchExpressionPattern(@base, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the first frame of the match is used. env is rebound locally so that
				// RunBodyStream sees the two temporary bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) assertion.getHead());
				return RunBodyStream(env, globals);
			} else {
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Merges classes before enums. StubMergeClasses is forced to completion, and the
		/// StubMergeEnums stream is returned unforced; EvaluateGuardedBody forces it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBodyStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolAtoms.StubMergeClasses).apply(env.lookupVariable(SymbolAtoms.TmpStubClasses).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.StubMergeEnums).apply(env.lookupVariable(SymbolAtoms.TmpStubEnums).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matches exp against a form whose functor is Epair. A null from wfeFunctorCheckExpression
		/// means the functor differs and gives the empty stream; otherwise the form's arguments,
		/// its cdr, go to BindTwoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For (c e) it adds TmpStubClasses = c and then
		/// TmpStubEnums = e to cframe and returns that frame. Any other length gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TmpStubClasses, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TmpStubEnums, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 10, applied by flatmap to each value of IsThereStubs. A symbolic value
		/// cannot be tested and throws UnknownErrorException. A non-FALSE value is returned as is.
		/// FALSE is replaced by the negation of EmptySegmentQ on SharedFiles, sent through
		/// continuation 9: an empty SharedFiles gives FALSE, a non-empty one TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2;
				if (env.lookupVariable(SymbolAtoms.EmptySegmentQ).apply(env.lookupVariable(SymbolAtoms.SharedFiles).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					temp2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else
					temp2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Continuation 9, the last check on the SharedFiles result. It throws on a symbolic value
		/// and otherwise returns its argument. FALSE maps to Globals.FALSE, the same object the
		/// reference test just matched, so every non-symbolic value comes out unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Argument binder for closure 0, with the same exactly-one test as BindOperandFrame: (m)
		/// binds Members to m; () or (m n) returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Members, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 0. It calls SegmentSort on Members with a new closure 1 as the second
		/// argument, so each comparison SegmentSort makes runs apply on that closure with two
		/// members. The new closure captures the current env, in which Members is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSort).apply(env.lookupVariable(SymbolAtoms.Members).crossCons(new PatternMatchClosure(1, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument binder for closure 1: exactly two arguments (a b) bind Member1 = a and Member2
		/// = b. Any other count returns the empty stream, and apply then falls back on its mismatch
		/// handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPatternVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Member1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Member2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1; passes env and globals straight to EvaluateAlternativePattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateAlternativePattern(env, globals);
		}
		/// <summary>
		/// Applies the Epair function to Member1 and Member2 and matches its first value against an
		/// Epair form holding two %method forms. A successful match binds Name1 and Name2 from the
		/// two members, and the result is whatever StringCiLessThan returns for Name1 and Name2. If
		/// the shape does not match, the result is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cframe = env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.Member1).crossCons(env.lookupVariable(SymbolAtoms.Member2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// Matching starts from an empty frame, so each comparison begins with no pattern
			// bindings of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((temp = MatchAlternativeFrame(cframe, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead());
				return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks the Epair functor and passes its argument list to MatchSequenceTail. A different
		/// functor yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
			{
				return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with MatchTerm, which may yield several frames. flatmap
		/// passes each frame to continuation 8, which requires exactly one more argument. An empty
		/// argument list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchTerm(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 8. It passes only when exactly one argument is left: for (m2) it matches m2
		/// with MatchTermExpression in the frame that already holds the first member's bindings. ()
		/// or (m2 m3) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchTermExpression(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the second member: it requires the %method functor and matches that form's
		/// arguments with MatchTermSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)
			{
				return MatchTermSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with iseg equal to exp, the head of the %method argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequenceWithSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans %method arguments from the left while each one matches MatchSegmentTerm (an
		/// %attribute-list form), carrying the bindings forward in cframe2. A single-frame result
		/// continues the loop; a multi-frame result is flatmapped into continuation 7, which
		/// resumes the scan per frame. At the first non-matching argument, or at the end,
		/// MatchRemainingTerms continues from that point with the frame passed into this method,
		/// not cframe2. Example: for ((%attribute-list a) "Foo" x y), "Foo" stops the scan, and the
		/// result binds Name2 = "Foo" and RestMethod2 to (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceWithSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((temp = MatchSegmentTerm(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (temp.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead();
					} else {
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return MatchRemainingTerms(exp, cframe, env, globals);
				}
			}
			return MatchRemainingTerms(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-argument test of the scan; delegates to MatchPatternElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPatternElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Name2 to the current argument and keeps the frame only if StringQ accepts it
		/// (ApplyMatchResult). Then the rest of the list is bound through continuation 6. An
		/// exhausted list gives the empty stream, so a %method with no arguments, or with only
		/// %attribute-list arguments, never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ApplyMatchResult(BindMatchedValue(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 6: binds the arguments after the name as the RestMethod2 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestMethod2 to a SegmentAtom from exp to the end of the list (end Compound.nil).
		/// For (x y) it covers both elements, and for () it is empty; either way a frame is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestMethod2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Filters a candidate frame with the StringQ test on Name2. The frame is adjoined to env
		/// so the test can see the new binding. An empty result, or a singleton equal to
		/// Globals.FALSE, rejects the frame, and any other singleton keeps matchresult. A longer
		/// result is flatmapped through continuation 5, which drops FALSE values and yields the
		/// frame once for each other value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// matchresult here is the frame built by BindMatchedValue, which is why it can be cast
			// to Frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = BuildMatchList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (result.isSingletonStream())
			{
				if (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return matchresult;
			}
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{matchresult}));
		}
		/// <summary>
		/// Calls the StringQ function on Name2 and returns its result stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Adds Name2 = exp to cframe without checking it; the test comes afterwards in
		/// ApplyMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only an %attribute-list form and matches its arguments against the Atts2 segment
		/// variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentAttributeList)) != null)
			{
				return MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// If an earlier argument already bound Atts2 in cframe, this one must hold the same
		/// elements (MatchBoundSegment); otherwise MatchSegmentFirstPass binds Atts2 fresh. Because
		/// the scan carries the frame forward, a second %attribute-list in the same %method matches
		/// only if it equals the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(SymbolAtoms.Atts2) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			return MatchSegmentFirstPass(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Atts2 to a SegmentAtom that starts at iseg and ends at exp, so it starts out
		/// empty. setEnd then moves the end forward one cell at a time. setEnd changes the atom
		/// already placed in the frame, so the binding grows in place. A frame is returned only
		/// once the end reaches Compound.nil, so for (a b) Atts2 ends up covering both a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirstPass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Atts2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) item));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((temp = CheckEndOfSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, originalFrame, env, globals}));
				}
				exp = exp.cdr;
				item.setEnd(exp);
			}
			return CheckEndOfSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the bound Atts2 segment with exp element by element using equalp, then requires
		/// exp to be exhausted. With Atts2 = (a b): (a b) matches, (a c) fails at the second
		/// element, (a) runs out, and (a b c) fails the end check. A binding that is not a
		/// SegmentAtom throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segStart = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rBind = cframe.getBinding(SymbolAtoms.Atts2).firstValue();
			if (rBind is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom miniLambda = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) rBind;
				segEnd = miniLambda.getEnd();
				segStart = miniLambda.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// segStart moves forward until it reaches the segment's end cell, compared by
			// reference, so exactly the bound elements are checked.
			while (segStart != segEnd)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if(!exp.car.equalp(segStart.car) )
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			return CheckEndOfPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe only when exp is Compound.nil, meaning nothing follows the bound
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// End test for MatchSegmentFirstPass: cframe at Compound.nil, the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the first member and counterpart of MatchTermExpression. It requires %method
		/// and matches its arguments, binding Atts1, Name1 and RestMethod1 instead of Atts2, Name2
		/// and RestMethod2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)
			{
				return MatchTermTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with iseg at the head of the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTermSequenceWithSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchSequenceWithSegments, for the first member. Leading %attribute-list
		/// arguments are matched by MatchTermValue, and multi-frame results resume through
		/// continuation 3. MatchRestOfSequence, given the frame passed into this method, binds the
		/// name and the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSequenceWithSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((temp = MatchTermValue(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (temp.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead();
					} else {
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
					}
				} else {
					return MatchRestOfSequence(exp, cframe, env, globals);
				}
			}
			return MatchRestOfSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-argument test of the first-member scan; delegates to MatchExpressionTerm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchExpressionTerm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Name1 to the current argument, keeps the frame if StringQ accepts Name1, and binds
		/// the remaining arguments through continuation 2. An exhausted list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CollectMatchResults(BindTermValue(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation 2: binds the arguments after the name as RestMethod1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestMethod1 to a SegmentAtom from exp to the end of the list. It returns a frame
		/// even when nothing remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestMethod1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Name1 counterpart of ApplyMatchResult. It adjoins the frame and runs StringQ on Name1.
		/// It rejects on an empty result or a FALSE singleton and keeps the frame on any other
		/// singleton. Otherwise it flatmaps through continuation 1, which drops FALSE values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMatchResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = BuildFrameList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (result.isSingletonStream())
			{
				if (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return matchresult;
			}
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
		}
		/// <summary>
		/// Calls the StringQ function on Name1 and returns its result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Adds Name1 = exp without checking it; the string test follows in CollectMatchResults.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only an %attribute-list form and matches its arguments against the Atts1 segment
		/// variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentAttributeList)) != null)
			{
				return MatchSegmentTermSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Compares against an existing Atts1 binding if there is one, otherwise binds Atts1 fresh.
		/// As with Atts2, repeated attribute lists in one %method must be equal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTermSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(SymbolAtoms.Atts1) != null)
			{
				return MatchBoundSegmentRun(exp, cframe, env, globals);
			}
			return MatchSegmentRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Atts1 to a SegmentAtom starting at iseg and moves its end forward in place with
		/// setEnd until exp is Compound.nil. The frame is returned only then, so Atts1 spans all
		/// arguments of the %attribute-list form. For () the segment is empty and the frame is
		/// returned at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Atts1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) item));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((temp = CheckSegmentEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, originalFrame, env, globals}));
				}
				exp = exp.cdr;
				item.setEnd(exp);
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks that exp starts with exactly the elements of the bound Atts1 segment, compared by
		/// equalp, and has nothing after them. (a b) against a bound (a b) matches; (a b c) or (a)
		/// do not. A binding that is not a SegmentAtom throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segStart = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rBind = cframe.getBinding(SymbolAtoms.Atts1).firstValue();
			if (rBind is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom miniLambda = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) rBind;
				segEnd = miniLambda.getEnd();
				segStart = miniLambda.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (segStart != segEnd)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if(!exp.car.equalp(segStart.car) )
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segStart = segStart.cdr;
				exp = exp.cdr;
			}
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Last check after MatchBoundSegmentRun: cframe when exp is exhausted, the empty stream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// End test for MatchSegmentRun: cframe at Compound.nil, the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher. label is the number this object was given when it was wrapped
		/// in a GenericInternalFunction or GenericPromise, and state holds the values packed at
		/// that point, in that order. For flatmap continuations, arg is the current stream element,
		/// usually a frame. Labels 4 and 0 ignore arg and restart from the cdr of the saved
		/// position with the saved original frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 10:
					result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 9:
					result = ReduceConditionToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 8:
					result = MatchSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7:
					result = MatchSequenceWithSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 6:
					result = MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Filter after a multi-valued StringQ result on Name2: a FALSE value drops the
				// candidate, and any other value yields the saved frame.
				case 5:
					if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				case 4:
					result = MatchSegmentFirstPass(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 3:
					result = MatchTermSequenceWithSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 2:
					result = BindSegmentLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Same filter for Name1: FALSE yields the empty stream, any other value the saved
				// frame.
				case 1:
					if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				case 0:
					result = MatchSegmentRun(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			}
			// A label outside 0 to 10 leaves result null, and null is returned.
			return result;
		}
		/// <summary>
		/// Selects the body apply runs: 0, 1, 2 or 3. It is set by the constructor and copied by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; globals is not stored.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the binder for closureid, adjoins the first frame to the captured env
		/// and runs the matching body. An empty-stream frame means the arguments did not fit, and
		/// exp then decides the outcome: CallXOperator gives the empty stream, another SymbolAtom
		/// is returned as the result, and anything else throws OutOfTheLanguageException. Example:
		/// closure 1 given three members gets no frame, so a symbol operator is returned. For a
		/// closureid outside 0 to 3, frame stays null, the mismatch branch is skipped and null is
		/// returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch (closureid)
			{
				case 1:
					frame = BindTwoPatternVariables(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
				case 3:
					// Closure 3 accepts only an empty argument list and adjoins an empty frame, so
					// its body sees the captured bindings plus one empty frame.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					frame = BindOperandFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
				case 0:
					frame = BindOneArgument(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ExpandFirstAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
			}
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Recreates the closure over another environment with the same closureid. globals is
		/// passed as null, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternMatchClosure(closureid, env, null);
		}
	}
}

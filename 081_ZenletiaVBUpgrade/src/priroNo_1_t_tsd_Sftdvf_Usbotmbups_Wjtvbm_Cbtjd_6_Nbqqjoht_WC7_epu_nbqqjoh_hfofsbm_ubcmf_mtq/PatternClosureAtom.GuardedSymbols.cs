/*
 * Matches VB syntax trees held as s-expressions against a few fixed shapes and rewrites the
 * matched trees into new ones. TransformExpression takes the head of the value bound to Expression
 * and tries MatchDoubleBindingForm, MatchStylePattern and MatchAmpersandEqualsPattern in that
 * order. Each matcher returns either a frame of variable bindings or KStream.theEmptyStream, and
 * the first frame found is adjoined to the environment before a translator reads those bindings.
 * Translators look up functions in the environment and apply them to argument lists built by
 * crossCons chains that end in Compound.nil. Some translators define Resx or StyleType first, and
 * several reuse one-element lists cached lazily in VbRuntimeNames static fields.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	public partial class PatternClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a list of exactly one element, binding SymbolY to that element and
		/// returning the extended frame as the single match result. Nil, or a list of two or more
		/// elements, yields theEmptyStream. For example, (a) binds SymbolY to a, while (a b) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSymbolY(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps a match only when the guard accepts it, evaluating the guard in env extended by
		/// the frame in matchresult so the guard sees the bindings that matching produced. An empty
		/// match or an empty guard result gives theEmptyStream. A guard with more than one solution
		/// goes through flatmap with internal function 13 of this atom, which receives matchresult.
		/// A single solution other than Globals.FALSE returns matchresult itself, and Globals.FALSE
		/// drops the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
			// Returning early keeps the empty stream out of the Frame cast below.
			if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
			// matchresult is cast to a single Frame here, so callers pass one frame rather than a
			// stream of several.
			result = EvaluateGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (!(result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (!result.isSingletonStream())
			{
				// Several guard solutions: each one is handed, together with the original match,
				// to internal function 13, and flatmap combines what those calls return.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{matchresult}));
			}
			else if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Any single value other than Globals.FALSE counts as acceptance, so the unchanged
				// match frame is the result.
				result = matchresult;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		
		/// <summary>
		/// Applies the function bound to IsExpressionTruedbgridToComponentOne to a one-argument
		/// list holding the value of SymbolX and returns the resulting stream. FilterByGuard uses
		/// this as its guard, so SymbolX must already be bound by the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds SymbolX to exp in cframe and returns the extended frame. There is no failure
		/// branch, so any shape test must happen before this method is called.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Recognizes a node whose functor is DotType and matches its arguments with
		/// MatchDotArguments. wfeFunctorCheckExpression returns null for any other node, and the
		/// match then fails with theEmptyStream. exp is reassigned to the checked expression so
		/// that its cdr holds the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DotType)) != null)
			{
				return MatchDotArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects exactly two arguments: the first is bound to SymbolX, and the second must match
		/// MatchIdPattern. For the arguments (a (IdType Size)) it binds SymbolX to a and succeeds.
		/// For (a), the remaining list is nil; for (a b c), the remainder has a second cell. Both
		/// of those fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// From here on, exp holds the arguments still to check, and the test below
				// requires exactly one of them.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The frame already holding SymbolX is passed on, so that binding survives only if
				// the nested id pattern succeeds.
				return MatchIdPattern(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Recognizes a node whose functor is IdType and checks its arguments with
		/// MatchSizeIdArguments; any other node fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdType)) != null)
			{
				return MatchSizeIdArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the argument list has exactly one element and that element is equalp
		/// to VbRuntimeNames.Size. It adds no bindings: on success the incoming frame comes back
		/// unchanged. An empty list, a list of two or more, or a different name gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizeIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(VbRuntimeNames.Size))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the starting frame for a transformation by binding exactly one argument to
		/// Expression, the variable TransformExpression later reads. Any other argument count fails
		/// with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the result holds only the Expression binding and
			// nothing from any caller frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point that delegates to TransformExpression with the same environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Transform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TransformExpression(env, globals);
		}
		
		/// <summary>
		/// Rewrites the expression bound to Expression by testing three shapes in a fixed order and
		/// translating the first one that matches. If none matches, it returns Compound.nil.
		/// Reordering the tests changes which translation wins when an expression fits more than
		/// one shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is used, so if Expression yields several solutions,
			// the rest are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_stream = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each matcher starts from the empty frame. Only the first frame of a successful match
			// is adjoined, so alternative solutions are never explored.
			if ((cframe_stream = MatchDoubleBindingForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_stream.getHead());
				// Builds DotMarker applied to the list (ArrowRes(SymbolX), IdMarker(Name)), where
				// Name is the constant VbRuntimeNames.Name, not a bound variable.
				// PendingCompound59 holds the one-element list (Name) once it is first built, and
				// later calls reuse that same list.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.DotMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ArrowRes).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound59 != null)? VbRuntimeNames.PendingCompound59:(VbRuntimeNames.PendingCompound59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			}
			else if ((cframe_stream = MatchStylePattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// TranslateStyleChange reads the variables added by the frame from
				// MatchStylePattern.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_stream.getHead());
				return TranslateStyleChange(env, globals);
			}
			else if ((cframe_stream = MatchAmpersandEqualsPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// TranslateAmpersandAssignment looks up SymbolX and SymbolY in this extended
				// environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_stream.getHead());
				return TranslateAmpersandAssignment(env, globals);
			}
			else
			{
				cframe_stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No shape matched, so the empty list is returned instead of theEmptyStream; a
				// failed rewrite therefore comes back as an ordinary value rather than a failed
				// match.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Defines Resx as ArrowRes(SymbolX) in env and forces it first, so that later lookups of
		/// Resx in either branch find the value. It then chooses the direct assignment or the font
		/// path depending on IsOleFontToStdoleFont(SymbolX).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateAmpersandAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Resx, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.ArrowRes).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable asignacionexp;
			// Only the first solution of the test is compared with Globals.FALSE; any other value
			// selects the direct assignment.
			if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Builds AssignOperator(DotMarker(Resx, IdMarker(Name)), ForceType(StringType(),
				// SymbolY)). This reuses the (Name) list cached in PendingCompound59, the same one
				// TransformExpression uses.
				asignacionexp = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.AssignOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.DotMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.Resx).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound59 != null)? VbRuntimeNames.PendingCompound59:(VbRuntimeNames.PendingCompound59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.ForceType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else 
				asignacionexp = TranslateFontAssignment(env, globals);
			return asignacionexp;
		}
		
		/// <summary>
		/// Builds the font-path assignment in four ordered steps, each forced before the next.
		/// First it applies UseRule, taken from the value of SelectiveRulesManager, to the list
		/// (BlockLower, FontInstanceFromAssignment, Resx). Next it calls LogEwi with
		/// LogmNotSupportedNonTruetype, but only when StringPredicate(SymbolY) and
		/// IsEqual(IsTrueTypeFont(SymbolY), ZeroAtomValue) are both not FALSE. Then it applies
		/// GetClassRef from Helpers to (FontHelper), and finally it returns the tree. Resx must
		/// already be defined, as TranslateAmpersandAssignment does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFontAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the rule call run at this point, before the tree is built,
			// even though its result is discarded.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.UseRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.BlockLower.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.FontInstanceFromAssignment.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.Resx).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.StringPredicate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.IsEqual).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.IsTrueTypeFont).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.ZeroAtomValue.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE: env.lookupVariable(SymbolCatalog.LogEwi).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.LogmNotSupportedNonTruetype).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// The list (FontHelper) is built once and kept in PendingCompound65. Forcing makes the
			// GetClassRef call run even though its result is discarded.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetClassRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.Helpers)).apply((VbRuntimeNames.PendingCompound65 != null)? VbRuntimeNames.PendingCompound65:(VbRuntimeNames.PendingCompound65 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.FontHelper, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Builds AssignOperator(Resx, FuncallMarker(DotMarker(Resx, IdMarker(Change)),
			// NamedParameter(NameLower, ForceTypeDynamic(StringType(), SymbolY)))). Resx appears
			// both as the assignment target and inside the called expression. PendingCompound64
			// caches the one-element list (Change).
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.AssignOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.Resx).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.FuncallMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.DotMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.Resx).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound64 != null)? VbRuntimeNames.PendingCompound64:(VbRuntimeNames.PendingCompound64 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.Change, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.NamedParameter).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.NameLower.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		
		/// <summary>
		/// Recognizes a node whose functor is AmpersandEqualsMarker and passes its arguments to
		/// MatchAmpersandEqualsArguments; any other node fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEqualsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpersandEqualsMarker)) != null)
			{
				return MatchAmpersandEqualsArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument, and the first must match MatchDotNamePattern. Each frame
		/// that match yields goes to internal function 12 of this atom along with the remaining
		/// arguments, env and globals, and flatmap combines the results. An empty argument list
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The remaining arguments are captured once here and handed to each call of
				// function 12, one call per frame from the first argument's match.
				return MatchDotNamePattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Performs the same test as BindTrailingSymbolY: a one-element list binds SymbolY to its
		/// element and returns the extended frame, while nil or a longer list gives theEmptyStream.
		/// For example, (v) binds SymbolY to v.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolY(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Recognizes a node whose functor is DotType and matches its arguments with
		/// MatchDotNameArguments. Unlike MatchDotPattern, the second argument here is bound to a
		/// variable rather than checked against IdType Size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotNamePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DotType)) != null)
			{
				return MatchDotNameArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments, binding the first to SymbolX and the second to Name. For
		/// (obj prop) it yields a frame where SymbolX is obj and Name is prop; any other length
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotNameArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp makes exp.car the second argument for the Name binding.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Defines StyleType from EvaluateStyleType and forces it before building the result,
		/// because the tree below looks StyleType up. The result is FontTruedbgridPropChange
		/// applied to five arguments: SymbolX, ColumnIndex, ArrowRes(SymbolZ), the constant
		/// NameLower and StyleType. SymbolX, ColumnIndex and SymbolZ are read from the environment
		/// extended by the style match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateStyleChange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.StyleType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateStyleType(env, globals))).forceAllSolutions();
			// Of the five arguments, only SymbolZ is passed through a function (ArrowRes); the
			// other four go into the list as they are.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.ArrowRes).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbRuntimeNames.NameLower.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolCatalog.StyleType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
	}
}

/*
 * RuleClosure3 packs four pattern-matching rules into one closure object. apply chooses a rule by
 * closureid, matches the argument list against that rule's pattern, and on success evaluates the
 * rule body in the closure's environment extended with the bound frame. Rule 2 recognises an
 * AmpSet statement with two operands whose value is Y and whose reference is an OLE font but not
 * ActiveX-bound. Its body registers the stdole COM reference, declares a temporary, and builds a
 * New Font expression from the temporary's name, size and style flags. Rule 1 tests X's type
 * against two stdole font names, rule 0 wraps a ForceTypeVerifyingByref call in KeywordParen, and
 * rule 3 yields nil; call resumes these bodies from stream callbacks by label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Serializable so a closure, with its id and captured environment, can be persisted along with
	/// the runtime objects that reference it.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure3: ClosureAtom
	{
		/// <summary>
		/// Selects which of the four rules apply runs (0 to 3); getcopy carries it over so a copy
		/// keeps the same rule.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals): 
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Pattern for rule 3: succeeds on exactly one argument but binds nothing, returning the
		/// empty frame as the single solution.
		/// </summary>
		public Flowable BindNoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The negated test accepts only a one-element list: for args (a) this returns the
			// empty frame, while () and (a b) both give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 3; the environment is ignored and the result is always the empty list.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Pattern for rule 2: binds X to the first argument and Y to the second, then filters the
		/// frame through the rule's conditions.
		/// </summary>
		public Flowable MatchOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame head = PairFrame.nil;
			bool failed;
			// An empty argument list fails before anything is bound.
			failed = exp == Compound.nil;
			if (!(failed))
			{
				head = head.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After dropping X exactly one element must remain: for (s v) Y becomes v, while (s)
			// or (s v w) give the empty stream.
			failed = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!(failed))
				return ContinueWithMatch(BindPattern(exp.car, head, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns the match frame into zero or one solutions depending on EvaluateConditions, run
		/// with X and Y visible in the environment.
		/// </summary>
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// The frame is adjoined so the condition code can look up X and Y by name.
			Flowable result = EvaluateConditions(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// A multi-valued condition result is filtered element by element through call label 2,
			// which keeps the frame for every value that is not FALSE.
			if (!result.isSingletonStream())
				return result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			// A single FALSE rejects the match; any other single value keeps the original frame,
			// not the condition value.
			if (result == Globals.FALSE)
				return KStream.theEmptyStream;
			return matchresult;
		}
		/// <summary>
		/// Conditions of rule 2, checked in order with short-circuit &amp;&amp;, so later lookups
		/// run only when earlier checks pass.
		/// </summary>
		public Flowable EvaluateConditions(Environment env, Globals globals)
		{
			// Passes only when the current statement is an AmpSet with two operands, Y equals the
			// statement's Value, IsOleFont holds for its Reference, and IsToActivex does not (the
			// ternary inverts that result); then IsOleFontToStdoleFont(Y) decides.
			if (TestMatch(env, globals).getHead() != Globals.FALSE && env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Y).crossCons(MUtils.the_sexecuting(UpgradeSymbols.Value, env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE && env.lookupVariable(UpgradeSymbols.IsOleFont).apply(MUtils.the_sexecuting(UpgradeSymbols.Reference, env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE && (env.lookupVariable(UpgradeSymbols.IsToActivex).apply(MUtils.the_sexecuting(UpgradeSymbols.Reference, env.lookupVariable(UpgradeSymbols.CurrentStatement)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
				return env.lookupVariable(UpgradeSymbols.IsOleFontToStdoleFont).apply(env.lookupVariable(UpgradeSymbols.Y).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return Globals.FALSE;
		}
		/// <summary>
		/// Adds the Y binding to the frame that already holds X and returns that frame as the match
		/// result.
		/// </summary>
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Y, exp));
			return cframe;
		}
		/// <summary>
		/// Returns TRUE or FALSE rather than a frame, because EvaluateConditions only needs to know
		/// whether the current statement has the required shape.
		/// </summary>
		public Flowable TestMatch(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// The head of CurrentStatement must pass MatchFunctor; any non-empty result counts as
			// a match.
			if ((matchresult = MatchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return Globals.TRUE;
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts an expression only when WfeHelper.wfeFunctorCheckExpression gives a non-null
		/// result for AmpSet; its operand list (the cdr) then goes to CheckTwoElements.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor;
			functor = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSet);
			if (functor != null)
				return CheckTwoElements(((Compound)functor).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// For (&amp;set lhs rhs) the operands (lhs rhs) have length 2 and the frame passes through
		/// unchanged; any other count fails.
		/// </summary>
		public Flowable CheckTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 2: emits setup code as side effects, then returns the new-font expression
		/// built from three parameters defined in the environment.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			// Registers the stdole COM reference from the six StdoleRef variables;
			// forceAllSolutions makes the call run now rather than when the stream is read.
			env.lookupVariable(UpgradeSymbols.AddComProjectReference).apply(env.lookupVariable(UpgradeSymbols.StdoleRefName).crossCons(env.lookupVariable(UpgradeSymbols.StdoleRefGuid).crossCons(env.lookupVariable(UpgradeSymbols.StdoleRefLcid).crossCons(env.lookupVariable(UpgradeSymbols.StdoleRefVersionMajor).crossCons(env.lookupVariable(UpgradeSymbols.StdoleRefVersionMinor).crossCons(env.lookupVariable(UpgradeSymbols.StdoleRefTool).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals).forceAllSolutions();
			// Creates a fresh variable name from TempFontName; the one-element argument list is
			// built on first use and cached in CompoundSlot27 for later calls.
			env.defineVariable(UpgradeSymbols.TempParamName, env.lookupVariable(UpgradeSymbols.GetNewVarName).apply((VbNameTable.CompoundSlot27 != null ? VbNameTable.CompoundSlot27 : (VbNameTable.CompoundSlot27 = new Compound(VbNameTable.TempFontName, Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
			// Prepends a definition list to the statement via AddPreStats: an empty segment, then
			// a segment declaring TempParamName with type VarKeyword for C# or StdoleFontName
			// otherwise, initialised from ToRes(Y).
			MUtils.the_sexecuting(UpgradeSymbols.AddPreStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.KeywordDefList).apply(env.lookupVariable(UpgradeSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordDef).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE ? env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply((VbNameTable.CompoundSlot25 != null ? VbNameTable.CompoundSlot25 : (VbNameTable.CompoundSlot25 = new Compound(VbNameTable.VarKeyword, Compound.nil))), (Flowable)null, globals) : env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply((VbNameTable.CompoundSlot26 != null ? VbNameTable.CompoundSlot26 : (VbNameTable.CompoundSlot26 = new Compound(VbNameTable.StdoleFontName, Compound.nil))), (Flowable)null, globals)).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Y).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// First constructor argument: a new FontFamilyType built from the temporary's NameWord
			// member.
			env.defineVariable(UpgradeSymbols.NewFontFontfamilyParam1, env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply((VbNameTable.CompoundSlot24 != null ? VbNameTable.CompoundSlot24 : (VbNameTable.CompoundSlot24 = new Compound(VbNameTable.FontFamilyType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot23 != null ? VbNameTable.CompoundSlot23 : (VbNameTable.CompoundSlot23 = new Compound(VbNameTable.NameWord, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// Second argument: the ToSingleWord method of ConvertType called on the temporary's
			// SizeName member.
			env.defineVariable(UpgradeSymbols.NewFontFontsizeParam2, env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot22 != null ? VbNameTable.CompoundSlot22 : (VbNameTable.CompoundSlot22 = new Compound(VbNameTable.ConvertType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot21 != null ? VbNameTable.CompoundSlot21 : (VbNameTable.CompoundSlot21 = new Compound(VbNameTable.ToSingleWord, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot20 != null ? VbNameTable.CompoundSlot20 : (VbNameTable.CompoundSlot20 = new Compound(VbNameTable.SizeName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// Each style term is a KeywordQuestion conditional: if the temporary's flag is set it
			// yields the matching FontStyleType member, otherwise IntegerZero.
			Flowable boldStyle = env.lookupVariable(UpgradeSymbols.KeywordQuestion).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot19 != null ? VbNameTable.CompoundSlot19 : (VbNameTable.CompoundSlot19 = new Compound(VbNameTable.BoldName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot18 != null ? VbNameTable.CompoundSlot18 : (VbNameTable.CompoundSlot18 = new Compound(VbNameTable.FontStyleType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot19 != null ? VbNameTable.CompoundSlot19 : (VbNameTable.CompoundSlot19 = new Compound(VbNameTable.BoldName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(VbNameTable.IntegerZero.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			Flowable italicStyle = env.lookupVariable(UpgradeSymbols.KeywordQuestion).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot17 != null ? VbNameTable.CompoundSlot17 : (VbNameTable.CompoundSlot17 = new Compound(VbNameTable.ItalicName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot18 != null ? VbNameTable.CompoundSlot18 : (VbNameTable.CompoundSlot18 = new Compound(VbNameTable.FontStyleType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot17 != null ? VbNameTable.CompoundSlot17 : (VbNameTable.CompoundSlot17 = new Compound(VbNameTable.ItalicName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(VbNameTable.IntegerZero.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			// Unlike the other three, the source flag here is StrikethroughName while the
			// FontStyleType member is StrikeoutName.
			Flowable strikeoutStyle = env.lookupVariable(UpgradeSymbols.KeywordQuestion).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot16 != null ? VbNameTable.CompoundSlot16 : (VbNameTable.CompoundSlot16 = new Compound(VbNameTable.StrikethroughName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot18 != null ? VbNameTable.CompoundSlot18 : (VbNameTable.CompoundSlot18 = new Compound(VbNameTable.FontStyleType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot15 != null ? VbNameTable.CompoundSlot15 : (VbNameTable.CompoundSlot15 = new Compound(VbNameTable.StrikeoutName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(VbNameTable.IntegerZero.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			Flowable underlineStyle = env.lookupVariable(UpgradeSymbols.KeywordQuestion).apply(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.TempParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot14 != null ? VbNameTable.CompoundSlot14 : (VbNameTable.CompoundSlot14 = new Compound(VbNameTable.UnderlineName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordDot).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot18 != null ? VbNameTable.CompoundSlot18 : (VbNameTable.CompoundSlot18 = new Compound(VbNameTable.FontStyleType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot14 != null ? VbNameTable.CompoundSlot14 : (VbNameTable.CompoundSlot14 = new Compound(VbNameTable.UnderlineName, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(VbNameTable.IntegerZero.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			// Third argument: the four style terms combined with KeywordBitOr, so for example Bold
			// and Underline set give Bold OR 0 OR 0 OR Underline.
			env.defineVariable(UpgradeSymbols.NewFontFontpropertiesParam3, env.lookupVariable(UpgradeSymbols.KeywordBitOr).apply(boldStyle.crossCons(italicStyle.crossCons(strikeoutStyle.crossCons(underlineStyle.crossCons((Flowable)Compound.nil)))), (Flowable)null, globals)).forceAllSolutions();
			// The ternary inverts GenerateCsharp, so only non-C# output wraps the OR expression in
			// a CTypeKeyword call converting it to FontStyleType.
			if ((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
				env.setVariable(UpgradeSymbols.NewFontFontpropertiesParam3, env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot13 != null ? VbNameTable.CompoundSlot13 : (VbNameTable.CompoundSlot13 = new Compound(VbNameTable.CTypeKeyword, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.NewFontFontpropertiesParam3).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply((VbNameTable.CompoundSlot18 != null ? VbNameTable.CompoundSlot18 : (VbNameTable.CompoundSlot18 = new Compound(VbNameTable.FontStyleType, Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
			// The result is a KeywordNew of FontType taking the family, size and style parameters
			// in that order.
			return env.lookupVariable(UpgradeSymbols.KeywordNew).apply(env.lookupVariable(UpgradeSymbols.KeywordConstructor).apply((VbNameTable.CompoundSlot12 != null ? VbNameTable.CompoundSlot12 : (VbNameTable.CompoundSlot12 = new Compound(VbNameTable.FontType, Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordParam).apply(env.lookupVariable(UpgradeSymbols.NewFontFontfamilyParam1).crossCons(env.lookupVariable(UpgradeSymbols.NewFontFontsizeParam2).crossCons(env.lookupVariable(UpgradeSymbols.NewFontFontpropertiesParam3).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Pattern for rule 1: exactly one argument, bound to X; any other count gives the empty
		/// stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 1: defines Type as the complete name of X's type from SymbolTableStar, then
		/// tests that name.
		/// </summary>
		public Flowable DefineAndVerify(Environment env, Globals globals)
		{
			// GetType runs first and its result feeds GetCompleteName; forcing all solutions makes
			// Type defined before VerifyMatch reads it.
			env.defineVariable(UpgradeSymbols.Type, MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			return VerifyMatch(env, globals);
		}
		/// <summary>
		/// Returns TRUE when the Type name matches either stdole font name, otherwise FALSE.
		/// </summary>
		public Flowable VerifyMatch(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.Type).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// Any result other than the empty stream counts, so TRUE is returned whichever
			// alternative matched.
			if ((matchresult = InterleaveMatch(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return Globals.TRUE;
			return Globals.FALSE;
		}
		/// <summary>
		/// Tries the StdoleFontName alternative now and defers the StdoleStdFontName alternative as
		/// a promise that call label 1 resolves.
		/// </summary>
		public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable matchresult = MatchEqualSecond(exp, cframe, env, globals);
			// The original frame is passed to the promise so the deferred alternative starts from
			// the same bindings as the first one.
			return matchresult.interleave(new GenericPromise(this, 1, new object[] { exp, savedFrame, env, globals }));
		}
		/// <summary>
		/// Deferred alternative: matches only when the expression is equalp to StdoleStdFontName,
		/// adding no bindings.
		/// </summary>
		public Flowable MatchEqualFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.StdoleStdFontName))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Immediate alternative: matches only when the expression is equalp to StdoleFontName,
		/// adding no bindings.
		/// </summary>
		public Flowable MatchEqualSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.StdoleFontName))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Pattern for rule 0: exactly two arguments, the first bound to ArgType and the second
		/// checked as an AmpParen form.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame head = PairFrame.nil;
			bool failed;
			failed = exp == Compound.nil;
			if (!(failed))
			{
				head = head.addBinding(new Binding(UpgradeSymbols.ArgType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Same length rule as rule 2: after dropping the first element exactly one must
			// remain.
			failed = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!(failed))
				return MatchFunctorArguments(exp.car, head, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must pass wfeFunctorCheckExpression for AmpParen; its operands then
		/// go to AddArgumentBinding.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor;
			functor = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParen);
			if (functor != null)
				return AddArgumentBinding(((Compound)functor).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The paren form must hold exactly one operand, which is bound to Ref; for (&amp;paren r)
		/// this adds Ref = r.
		/// </summary>
		public Flowable AddArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 0: calls ForceTypeVerifyingByref with ArgType and Ref and wraps the result
		/// in KeywordParen.
		/// </summary>
		public Flowable ApplyArgumentQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.KeywordParen).apply(env.lookupVariable(UpgradeSymbols.ForceTypeVerifyingByref).apply(env.lookupVariable(UpgradeSymbols.ArgType).crossCons(env.lookupVariable(UpgradeSymbols.Ref).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction and GenericPromise; label picks the
		/// continuation and state holds the values captured when it was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 3 resumes rule 2's body for each frame flatmapped from apply; the frame is
				// adjoined to the closure's own environment.
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunQueryBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Label 2 filters condition values from ContinueWithMatch: FALSE drops the frame,
				// anything else returns the captured frame.
				case 2:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				// Label 1 runs the deferred StdoleStdFontName alternative with the expression,
				// frame, environment and globals saved by InterleaveMatch.
				case 1:
					result = MatchEqualFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Label 0 resumes rule 0's body for each flatmapped frame, like label 3 does for
				// rule 2.
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyArgumentQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Runs the rule chosen by closureid; exp is the calling form, and Callxoperator makes
		/// rules 2 and 0 return a stream of results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				// Rules 3 and 1 always evaluate directly on the head frame, whatever exp is.
				case 3:
					matchresult = BindNoArguments(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						result = EmptyResult(env.adjoin((Frame)matchresult.getHead()), globals);
					break;
				case 2:
					matchresult = MatchOneArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// A normal call evaluates the body once with the first frame;
						// Callxoperator instead flatmaps every frame through call label 3.
						if (exp != UpgradeSymbols.Callxoperator)
							result = RunQueryBody(env.adjoin((Frame)matchresult.getHead()), globals);
						else
							result = matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				// Rule 1 evaluates DefineAndVerify directly on the head frame.
				case 1:
					matchresult = BindFirstArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
						result = DefineAndVerify(env.adjoin((Frame)matchresult.getHead()), globals);
					break;
				// Rule 0 follows the same split as rule 2 but continues through call label 0.
				case 0:
					matchresult = BindArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
							result = ApplyArgumentQuery(env.adjoin((Frame)matchresult.getHead()), globals);
						else
							result = matchresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}
			// For an id outside 0 to 3 matchresult stays null, so this block is skipped and null
			// is returned.
			if (matchresult == KStream.theEmptyStream)
			{
				// On failure Callxoperator gets the empty stream, a symbol exp is returned as the
				// value, and any other form raises OutOfTheLanguageException.
				if (exp == UpgradeSymbols.Callxoperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule id but captures the given environment; null globals is fine
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}

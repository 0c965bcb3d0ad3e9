/*
 * Rewrites migration expressions through a closure whose closureid picks one of four rules: a
 * design-instance mapping, a single-symbol mapping, a default-font insertion for tab controls, and
 * a test of whether a control needs a default font. apply matches the argument list into a Frame,
 * adjoins that frame to the captured environment, and runs the rule body against it. When the
 * rules need lazy or multi-solution work, they hand numbered labels to GenericInternalFunction or
 * GenericPromise, and call later dispatches on those labels. Those numbers must stay in step with
 * call's switch. The nested TabpageMatcher supplies the schema match for the tab-page element
 * inside the tab-control rule.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	[Serializable]
	public class ApplyPrimitive : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 0 is the design instance, 1 maps a single symbol, 2 adds a
		/// font to a tab control, and 3 tests whether a font is needed. Any other value matches
		/// nothing, so argu and result both stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		public ApplyPrimitive(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
      Flowable argu = null;
      // Each case first builds a match frame. If the frame is not the empty stream, its head is
      // adjoined to env so the rule body can read the pattern variables with lookupVariable.
      switch(closureid)
      {
			case 1: argu = MatchMapSymbolArgs(args, env, globals);
			if (argu != KStream.theEmptyStream) result = MapSingleSymbol(env.adjoin((Frame)argu.getHead()), globals); break;
			case 3: argu = MatchNeedsDefaultFontArgs(args, env, globals);
			if (argu != KStream.theEmptyStream) result = NeedsDefaultFont(env.adjoin((Frame)argu.getHead()), globals); break;
			case 2: argu = MatchTabcontrolArgs(args, env, globals);
			if (argu != KStream.theEmptyStream) {
			// Outside a CallXOperator call, only the first match is rewritten. Under
			// CallXOperator, every match frame is flatmapped through label 3, so each possible
			// split of the arguments yields its own rewrite.
			if (exp != MigrationSymbols.CallXOperator) result = AddDefaultFontToTabpage(env.adjoin((Frame)argu.getHead()), globals);
			else result = argu.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));} break;
			case 0: argu = MatchDesignInstanceArgs(args, env, globals);
			if (argu != KStream.theEmptyStream) result = ApplyDesignInstance(env.adjoin((Frame)argu.getHead()), globals); break;}
			// When no match is found, a CallXOperator call yields no solutions and a bare symbol
			// is returned unchanged. Any other expression is rejected with
			// OutOfTheLanguageException.
			if (argu == KStream.theEmptyStream) {
			if (exp == MigrationSymbols.CallXOperator) result = KStream.theEmptyStream;
			else if (exp is SymbolAtom) result = exp;
			else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not read globals, so passing null here only rebinds the copy to
			// the new environment.
			return new ApplyPrimitive(closureid, env, null);
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			// Dispatches the continuations created in this class: 5 and 4 reduce the
			// needs-default-font condition, 3 rewrites one tab-control match, 2 and 1 resume the
			// S1 and S2 segment searches, and 0 binds the trailing segment after the schema match.
			switch (label)
			{
			case 5: result = OrInClassesThatNeedDefaultFont(arg, (Environment)state[0], (Globals)state[1]); break;
			case 4: result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]); break;
			// The adjoined environment is written to the static InternalFunction.addjoinresult
			// before use. It is built from this closure's own env, not from state.
			case 3: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = AddDefaultFontToTabpage(InternalFunction.addjoinresult, (Globals)state[0]); break;
			// Labels 2 and 1 resume from state[0].cdr, which is one element past the position
			// where the previous match succeeded, so the next solution has a segment one element
			// longer.
			case 2: result = MatchS1Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
			case 1: result = MatchS2Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
			case 0: result = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return result;
		}
		public Flowable MatchNeedsDefaultFontArgs(Compound exp, Environment env, Globals globals)
		{
			// Succeeds only for exactly one argument, which is bound to ControlName. An empty list
			// or two or more arguments give the empty stream.
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlName, exp.car));
			else return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable NeedsDefaultFont(Environment env, Globals globals)
		{
			Flowable result;
			// Returns TRUE only when ControlName either starts with the WinForms prefix or belongs
			// to ClassesThatNeedDefaultFont (the label 5 continuation), and is also not in
			// DefaultFontExceptions. For example, a prefixed name listed among the exceptions
			// gives FALSE.
			if (env.lookupVariable(MigrationSymbols.StartsWithPredicate).apply(((Sexp)SExpressionAtoms.WinFormsNamespacePrefix).crossCons(env.lookupVariable(MigrationSymbols.ControlName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{env, globals})).getHead() != Globals.FALSE) {
			if (env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ControlName).crossCons(env.lookupVariable(MigrationSymbols.DefaultFontExceptions).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			result = Globals.FALSE;
			else result = Globals.TRUE;}
			else result = Globals.FALSE;
			return result;
		}
		public Flowable OrInClassesThatNeedDefaultFont(Sexp arg, Environment env, Globals globals)
		{
			// Supplies the second half of the OR: a FALSE from the prefix test falls through to
			// the class-list membership test, and any other constant is returned as is. A
			// non-symbolic result cannot be reduced to a constant and throws.
			if (!arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");}
			else if (arg == Globals.FALSE) {
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ControlName).crossCons(env.lookupVariable(MigrationSymbols.ClassesThatNeedDefaultFont).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{env, globals}));}
			else return arg;
		}
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// Accepts only symbolic results: FALSE stays FALSE and any other constant passes
			// through, while anything else throws.
			if (!arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");}
			else if (arg == Globals.FALSE) {
			return Globals.FALSE;}
			else return arg;
		}
		public Flowable MatchTabcontrolArgs(Compound exp, Environment env, Globals globals)
		{
			// The first argument must satisfy PToTabcontrolType and is bound to TypeKeyword. The
			// rest is then matched as S1 segment, font property, S2 segment, tab-page schema, and
			// trailing S3.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
			if (AMHelper.isType(MigrationSymbols.PToTabcontrolType, exp.car, env, globals))
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp.car));
			else return KStream.theEmptyStream;
			exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return MatchS1Segment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable argu = null;
			// S1 starts empty, spanning iseg up to exp, and grows as exp advances because setEnd
			// mutates the same SegmentAtom that the frame binding holds. For the arguments (a f b
			// p), S1 is () at a, then (a) when f is tried as the font property.
			SegmentAtom iterseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, iterseg));
			while (exp != Compound.nil)
			{
			if ((argu = MatchFontProp(exp, cframe, env, globals)) != KStream.theEmptyStream)
			return argu.interleave(new GenericPromise(this, 2, new Object[]{exp, iseg, originalFrame, env, globals}));
			exp = exp.cdr;
			iterseg.setEnd(exp);
			}
			// Once the list is exhausted, MatchFontProp receives nil and yields the empty stream,
			// so every split has been tried.
			return MatchFontProp(exp, cframe, env, globals);
		}
		public Flowable MatchFontProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
			if (AMHelper.isType(MigrationSymbols.PFontProp, exp.car, env, globals))
			cframe = cframe.addBinding(new Binding(MigrationSymbols.FontProp, exp.car));
			else return KStream.theEmptyStream;
			exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return MatchS2Segment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchS2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable argu = null;
			SegmentAtom iterseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, iterseg));
			while (exp != Compound.nil)
			{
			if ((argu = MatchTabpageSchema(exp, cframe, env, globals)) != KStream.theEmptyStream)
			return argu.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, originalFrame, env, globals}));
			exp = exp.cdr;
			iterseg.setEnd(exp);
			}
			return MatchTabpageSchema(exp, cframe, env, globals);
		}
		public Flowable MatchTabpageSchema(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the head element is matched against the tab-page schema, and the result is
			// bound to Sch. Label 0 then binds everything after that element as S3.
			if (exp != Compound.nil)
			return new MatchSchArgs().apply(new SchMatcherFuncList(new ApplyPrimitive.TabpageMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(MigrationSymbols.Sch, new SchMatcherFuncList(new ApplyPrimitive.TabpageMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			else return KStream.theEmptyStream;
		}
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSymbolS3(exp, exp, cframe, env, globals);
		}
		public Flowable BindSymbolS3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S3 is a segment running from exp to the end of the list, so it always matches,
			// including an empty remainder.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolS3, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable AddDefaultFontToTabpage(Environment env, Globals globals)
		{
			// Rebuilds the tab control as TypeKeyword, S1, FontProp, S2, the Caret of Sch around a
			// new tab page, and S3. The segment variables are spliced in with crossAppend, and the
			// new tab page is TabpageType with its Props followed by DefaultFontProp.
			return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.FontProp).crossCons(env.lookupVariable(MigrationSymbols.S2).crossAppend(env.lookupVariable(MigrationSymbols.Caret).apply(env.lookupVariable(MigrationSymbols.Sch).crossCons(env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TabpageType).crossCons(env.lookupVariable(MigrationSymbols.Props).crossAppend(env.lookupVariable(MigrationSymbols.DefaultFontProp).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SymbolS3).crossAppend(Compound.nil)))))), null, globals);
		}
		public Flowable MatchDesignInstanceArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for exactly two arguments, bound in order to CompleteTypeName and
			// ControlRef.
			if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.CompleteTypeName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlRef, exp.car));
			exp = exp.cdr;}
			else return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ApplyDesignInstance(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.DesignInstanceCompleteName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CompleteTypeName).crossCons(((Sexp)SExpressionAtoms.DesignInstanceSuffix).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return MapDesignInstanceSources(env, globals);
		}
		public Flowable MapDesignInstanceSources(Environment env, Globals globals)
		{
			// Only the head of the GetMapAllSources result is examined.
			Sexp expr = env.lookupVariable(MigrationSymbols.GetMapAllSources).apply(env.lookupVariable(MigrationSymbols.DesignInstanceCompleteName).crossCons(Compound.nil), null, globals).getHead();
			Flowable argu = null;
			// An empty source list returns nil. Otherwise the result is bound to MapSymbol, which
			// is the name that a closureid 1 instance later looks up.
			if ((argu = MatchEmptyList(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			return Compound.nil;
			else if ((argu = BindMapSymbol(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)argu.getHead());
			// The new closureid 1 closure captures the environment that holds MapSymbol.
			// ApplyMappingCatched receives it along with ControlRef and the complete name.
			return env.lookupVariable(MigrationSymbols.ApplyMappingCatched).apply(new ApplyPrimitive(1, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlRef).crossCons(env.lookupVariable(MigrationSymbols.DesignInstanceCompleteName).crossCons(Compound.nil))), null, globals);}
			else throw new OutOfTheLanguageException((Flowable)SExpressionAtoms.MatchCaseText);
		}
		public Flowable MatchMapSymbolArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same exactly-one-argument rule as MatchNeedsDefaultFontArgs, here binding X.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			cframe = cframe.addBinding(new Binding(MigrationSymbols.X, exp.car));
			else return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MapSingleSymbol(Environment env, Globals globals)
		{
			// MapSymbol is resolved in the captured environment, which MapDesignInstanceSources
			// extended before creating this closure.
			return env.lookupVariable(MigrationSymbols.MapSymbol).apply(env.lookupVariable(MigrationSymbols.X).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMapSymbol(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.MapSymbol, expr));
			return cframe;
		}
		public Flowable MatchEmptyList(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds, returning the unchanged frame, only when expr is exactly Compound.nil.
			if (expr != Compound.nil)
			return KStream.theEmptyStream;
			else return cframe;
		}
		[Serializable]
		public class TabpageMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public TabpageMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			// Only an expression whose functor is RubyObjectAmpersand is matched further, using
			// its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
			return MatchTabpageType(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
			}
			public Flowable MatchTabpageType(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if (exp != Compound.nil) {
			// The first argument must satisfy PTabpageType and is bound to TabpageType. The rest
			// must then form a Props segment.
			if (AMHelper.isType(MigrationSymbols.PTabpageType, exp.car, env, globals))
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TabpageType, exp.car));
			else return KStream.theEmptyStream;
			exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return MatchPropsSegment(exp, exp, cframe, env, globals);
			}
			public Flowable MatchPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
			Flowable argu = null;
			// The NotFontProp frames are tracked in exptoprocess, apart from cframe, which holds
			// the Props binding that MatchEnd returns.
			Frame exptoprocess = cframe;
			SegmentAtom iterseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Props, iterseg));
			while (exp != Compound.nil)
			{
			// Each element must not be a font property. Reaching one stops the scan, and MatchEnd
			// then fails because the list is not empty, so only tab pages with no font property
			// match, with Props covering all their remaining elements.
			if ((argu = NotFontProp(exp.car, exptoprocess, env, globals)) != KStream.theEmptyStream) {
			exp = exp.cdr;
			if(argu.isSingletonStream())
			exptoprocess = (Frame)argu.getHead();
			else return argu.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));}
			else return MatchEnd(exp, cframe, env, globals);
			iterseg.setEnd(exp);
			}
			return MatchEnd(exp, cframe, env, globals);
			}
			public Flowable NotFontProp(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			// Inverts MatchFontPropType: a font property gives the empty stream, and anything else
			// passes the frame through.
			if (MatchFontPropType(exp, cframe, env, globals) != KStream.theEmptyStream) return KStream.theEmptyStream;
			else return cframe;
			}
			public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
			if (exp == Compound.nil)
			return cframe;
			else return KStream.theEmptyStream;
			}
			public Flowable MatchFontPropType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
			if (!AMHelper.isType(MigrationSymbols.PFontProp, exp, env, globals))
			return KStream.theEmptyStream;
			else return cframe;
			}
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
				// Label 0 resumes the Props scan, using each frame from a multi-solution
				// NotFontProp result.
				case 0: result = MatchPropsSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Entry point used by the schema matcher in MatchTabpageSchema.
				return MatchRubyObject(exp, cframe, env, globals);
			}
	}
	}
}

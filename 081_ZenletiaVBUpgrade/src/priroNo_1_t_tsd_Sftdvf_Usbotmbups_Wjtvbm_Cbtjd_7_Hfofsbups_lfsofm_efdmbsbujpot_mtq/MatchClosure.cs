/*
 * Matches Kablok s-expressions that describe a VB sub declaration of a fixed shape and rewrites
 * each match into a new declaration, with closureid choosing one of four matcher and expander
 * pairs in apply. A nested matcher walks the declaration's parts and records them as bindings in a
 * Frame. apply adjoins that frame to the closure's environment, and the expander reads the
 * bindings back by keyword while building output with constructors looked up in the same
 * environment. Before building, the expanders run a second match over the bound body to decide
 * whether it is kept or replaced by an empty segment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Reports;
using ExtractedDesignInfoFeeder;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure whose behaviour depends on closureid; under CallXOperator, matches are expanded
	/// lazily, with flatmap scheduling the work and call resuming it under an integer label.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// In apply, 3 matches the ClassInitializeRenamedName form and expands through
		/// ExpandConditional, 1 and 0 match the ClassTerminateRenamedName form and expand through
		/// ExpandAltForm and ExpandBasicForm, and 2 returns its single argument.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom, whose env field apply and call later
		/// extend with match frames.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the single argument through MatchSchArgs with a LetMatcher, then flatmaps that
		/// stream through a SchMatcherInternalFunction built with the same matcher list, expression
		/// and environment.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			var frame = PairFrame.nil;


			// Passes only when exp is non-nil and its cdr is nil: (d) is matched, while () and (d
			// e) both yield the empty stream.
			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
				return new MatchSchArgs().apply(new SchMatcherFuncList(new LetMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(KeywordSymbols.Sch, new SchMatcherFuncList(new LetMatcher(env), null), exp.car, env));

			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a VbSubDeclKey form whose parts are, in order, modifiers, type, the name
		/// ClassInitializeRenamedName, arguments, implements and any remaining body, and binds
		/// every part except the name under its keyword.
		/// </summary>
		[System.Serializable()]
		public class LetMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public LetMatcher(Environment e)
			{
				env = e;
			}

			/// <summary>
			/// wfeFunctorCheckExpression gives null unless exp is a form headed by VbSubDeclKey; on
			/// success its cdr, the list of declaration parts, goes to MatchLetBindings.
			/// </summary>
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey)) != null)
					return MatchLetBindings(((Compound)exp).cdr, cframe, env, globals);

				else return KStream.theEmptyStream;
			}

			/// <summary>
			/// Consumes the parts one at a time, reassigning cframe to the result of each
			/// addBinding. Running out of parts before the implements slot fails the whole match
			/// with the empty stream. Example: (m t ClassInitializeRenamedName a i s1 s2) binds
			/// Modifiers=m, Type=t, Args=a, Implements=i and leaves (s1 s2) for the body.
			/// </summary>
			public Flowable MatchLetBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				// The third part must equal ClassInitializeRenamedName under equalp; it is only
				// checked and skipped, so the name is never bound and any other name rejects the
				// form.
				if (!(Compound.nil == exp || !exp.car.equalp(SexpressionConstants.ClassInitializeRenamedName)))
					exp = exp.cdr;
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Implements, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;

				// Whatever follows the implements part becomes the body, including nothing at all.
				return BindSegmentRest(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Wraps the remaining list in a SegmentAtom bound to BodyQuery and returns the
			/// extended frame itself as the match result.
			/// </summary>
			public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{

				return (cframe = cframe.addBinding(new Binding(KeywordSymbols.BodyQuery, new SegmentAtom(exp, Compound.nil))));
			}

			/// <summary>
			/// Entry point called through the matcher list.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Same part-by-part walk as LetMatcher, except that the third part must equal
		/// ClassTerminateRenamedName; MatchArgumentsAlt uses it for closureid 1.
		/// </summary>
		[System.Serializable()]
		public class CondMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public CondMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchExpressionAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey)) != null)
					return MatchCondBindings(((Compound)exp).cdr, cframe, env, globals);

				else return KStream.theEmptyStream;
			}

			public Flowable MatchCondBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				// A declaration named ClassInitializeRenamedName fails at this step, which keeps
				// closureid 1 apart from closureid 3.
				if (!(Compound.nil == exp || !exp.car.equalp(SexpressionConstants.ClassTerminateRenamedName)))
					exp = exp.cdr;
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Implements, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;

				return BindCondSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindCondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{

				return (cframe = cframe.addBinding(new Binding(KeywordSymbols.BodyQuery, new SegmentAtom(exp, Compound.nil))));
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpressionAlt(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same one-argument check and MatchSchArgs pipeline as MatchArguments, but driven by a
		/// CondMatcher.
		/// </summary>
		public Flowable MatchArgumentsAlt(Compound exp, Environment env, Globals globals)
		{
			var frame = PairFrame.nil;


			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
				return new MatchSchArgs().apply(new SchMatcherFuncList(new CondMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(KeywordSymbols.Sch, new SchMatcherFuncList(new CondMatcher(env), null), exp.car, env));

			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same pipeline again with a CaseMatcher; this one serves closureid 0.
		/// </summary>
		public Flowable MatchPatternArgs(Compound exp, Environment env, Globals globals)
		{
			var frame = PairFrame.nil;


			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
				return new MatchSchArgs().apply(new SchMatcherFuncList(new CaseMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(KeywordSymbols.Sch, new SchMatcherFuncList(new CaseMatcher(env), null), exp.car, env));

			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the same keywords as CondMatcher and checks the same ClassTerminateRenamedName
		/// name, so a form accepted by one is accepted by the other.
		/// </summary>
		[System.Serializable()]
		public class CaseMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public CaseMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchCaseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbSubDeclKey)) != null)
					return MatchCaseBindings(((Compound)exp).cdr, cframe, env, globals);

				else return KStream.theEmptyStream;
			}

			public Flowable MatchCaseBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				if (!(Compound.nil == exp))
				{ cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car)); exp = exp.cdr; }
				else
					return (KStream.theEmptyStream);
				if (!(Compound.nil == exp || !exp.car.equalp(SexpressionConstants.ClassTerminateRenamedName)))
					exp = exp.cdr;
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Args, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;
				if (!(Compound.nil == exp))
				{
					cframe = cframe.addBinding(new Binding(KeywordSymbols.Implements, exp.car)); exp = exp.cdr;
				}
				else
					return KStream.theEmptyStream;

				return BindCaseSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{

				return (cframe = cframe.addBinding(new Binding(KeywordSymbols.BodyQuery, new SegmentAtom(exp, Compound.nil))));
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchCaseExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Builds a VbSubDeclKey form with modifiers as a segment of protected and overrides, type
		/// void, name FinalizeName, empty argument and implements segments, and a SeqKey body. The
		/// declaration is wrapped in a one-element SeqKey list, consed after the Sch constructor
		/// and handed to Caret. Of CondMatcher's bindings only BodyQuery is read.
		/// </summary>
		public Flowable ExpandAltForm(Environment env, Globals globals)
		{
			// The body is the bound BodyQuery segment when TestPatternMatchAlt answers FALSE and
			// an empty Segment when it answers TRUE, so a body made only of RCommentStatement
			// items is dropped.
			return env.lookupVariable(KeywordSymbols.Caret).apply(env.lookupVariable(KeywordSymbols.Sch).crossCons(env.lookupVariable(KeywordSymbols.SeqKey).apply(env.lookupVariable(KeywordSymbols.VbSubDeclKey).apply(env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.ProtectedModifierKey).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.OverridesModifierKey).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.VoidKey).apply(Compound.nil, null, globals).crossCons(SexpressionConstants.FinalizeName.crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.SeqKey).apply(((TestPatternMatchAlt(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(KeywordSymbols.BodyQuery) : env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Answers TRUE when the bound body is a SegmentAtom holding exactly one SeqKey form whose
		/// elements, at least one of them, all pass AMHelper.isType for RCommentStatement. Example:
		/// (SeqKey c1 c2) with both of that type gives TRUE, while (SeqKey c1 x) or two separate
		/// forms give FALSE.
		/// </summary>
		public Flowable TestPatternMatchAlt(Environment env, Globals globals)
		{
			Flowable ind = null;
			Frame frame = PairFrame.nil;
			if ((ind = MatchSegmentAlt(env.lookupVariable(KeywordSymbols.BodyQuery).getHead(), frame, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchSegmentAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp is SegmentAtom) ? MatchSegmentListAlt(((SegmentAtom)exp).segmentValue(), cframe, env, globals) : KStream.theEmptyStream;
		}
		public Flowable MatchSegmentListAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold a single form; a body spread over two or more forms fails
			// here.
			return (!(Compound.nil == exp || Compound.nil != exp.cdr)) ? MatchFunctorAlt(exp.car, cframe, env, globals) : KStream.theEmptyStream;
		}
		public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.SeqKey)) != null)
				return MatchElementsAlt(((Compound)exp).cdr, cframe, env, globals);

			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty SeqKey fails. The first element is tested here and, on success, call label 2
		/// continues with the rest through MatchSequenceAlt.
		/// </summary>
		public Flowable MatchElementsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp))
			{
				var h = CheckLiteralAlt(exp.car, cframe, env, globals);
				// The state array is rest, the whole list as iseg, env and globals; call casts the
				// entries back in that order, so the layout must not change.
				return h.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, exp, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Walks the remaining elements while each passes CheckSymbolAlt. A singleton result
		/// becomes the frame for the next element, while a result with several frames hands the
		/// rest to flatmap under label 1, which re-enters this method once per frame.
		/// </summary>
		public Flowable MatchSequenceAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable hd = null;
			var frame = cframe;
			while (!(Compound.nil == exp) && KStream.theEmptyStream != (hd = CheckSymbolAlt(exp.car, frame, env, globals)))
			{
				exp = exp.cdr;
				if (hd.isSingletonStream())
					frame = (Frame)hd.getHead();
				else
					return hd.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));

			}
			// A failing element stops the loop with exp non-nil, which FinishMatchAlt turns into
			// the empty stream; only a walk that reaches the end succeeds.
			return FinishMatchAlt(exp, cframe, env, globals);
		}

		/// <summary>
		/// Adds no binding: success returns the incoming frame unchanged.
		/// </summary>
		public Flowable CheckSymbolAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.RCommentStatement, exp, env, globals))
				return KStream.theEmptyStream;
			else return cframe;
		}

		public Flowable CheckLiteralAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.RCommentStatement, exp, env, globals))
				return KStream.theEmptyStream;
			else return cframe;
		}

		public Flowable FinishMatchAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Compound.nil == exp) ?
				cframe : KStream.theEmptyStream;
		}

		/// <summary>
		/// Asks, through EqualQuery, whether GetHash of CurrentModuleName in ClassModules equals
		/// TRUE. If so, it emits a public void NewName declaration with empty argument and
		/// implements segments, whose body opens with a call on Base dot Id applied to the cached
		/// (NewName) list. The original body follows unless TestPatternMatch finds it made only of
		/// RCommentStatement items. Otherwise it falls back to ExpandBasicForm.
		/// </summary>
		public Flowable ExpandConditional(Environment env, Globals globals)
		{
			if (env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.GetHash).apply(env.lookupVariable(KeywordSymbols.CurrentModuleName).crossCons(env.lookupVariable(KeywordSymbols.ClassModules).crossCons(Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				// CachedCompound32 is a static on SexpressionConstants, created on first use as
				// the one-element list (NewName) and reused by later expansions.
				if (SexpressionConstants.CachedCompound32 == null)
					SexpressionConstants.CachedCompound32 = new Compound(SexpressionConstants.NewName, Compound.nil);

				// crossCons puts the base call in front of the chosen body, which crossAppend
				// splices in, so the base call comes first.
				return env.lookupVariable(KeywordSymbols.Caret).apply(env.lookupVariable(KeywordSymbols.Sch).crossCons(env.lookupVariable(KeywordSymbols.SeqKey).apply(env.lookupVariable(KeywordSymbols.VbSubDeclKey).apply(env.lookupVariable(KeywordSymbols.PublicModifierKey).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.VoidKey).apply(Compound.nil, null, globals).crossCons(SexpressionConstants.NewName.crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.SeqKey).apply(env.lookupVariable(KeywordSymbols.FuncallKey).apply(env.lookupVariable(KeywordSymbols.DotKey).apply(env.lookupVariable(KeywordSymbols.BaseKey).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKey).apply(SexpressionConstants.CachedCompound32, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((TestPatternMatch(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(KeywordSymbols.BodyQuery) : env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else return ExpandBasicForm(env, globals);
		}

		/// <summary>
		/// Same test as TestPatternMatchAlt, built from the non-Alt helpers and resumed through
		/// call labels 5 and 4 instead of 2 and 1.
		/// </summary>
		public Flowable TestPatternMatch(Environment env, Globals globals)
		{
			Flowable ind = null;
			Frame frame = PairFrame.nil;
			if ((ind = MatchSegmentElement(env.lookupVariable(KeywordSymbols.BodyQuery).getHead(), frame, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
				return MatchFunctorElement(exp.car, cframe, env, globals);

			else return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.SeqKey)) != null)
				return MatchElementsSequence(((Compound)exp).cdr, cframe, env, globals);

			else return KStream.theEmptyStream;
		}

		public Flowable MatchElementsSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp))
			{
				var h = CheckLiteralOperand(exp.car, cframe, env, globals);
				// Label 5 sends the rest of the list to MatchSequenceLoop.
				return h.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, exp, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Mirrors MatchSequenceAlt, deferring multi-frame results under label 4.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable hd = null;
			var frame = cframe;
			while (!(Compound.nil == exp) && KStream.theEmptyStream != (hd = CheckSymbolOperand(exp.car, frame, env, globals)))
			{
				exp = exp.cdr;
				if (hd.isSingletonStream())
					frame = (Frame)hd.getHead();
				else
					return hd.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));

			}
			// An early stop leaves exp non-nil, and FinishMatch then yields the empty stream.
			return FinishMatch(exp, cframe, env, globals);
		}

		public Flowable CheckSymbolOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.RCommentStatement, exp, env, globals))
				return KStream.theEmptyStream;
			else return cframe;
		}

		public Flowable CheckLiteralOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.RCommentStatement, exp, env, globals))
				return KStream.theEmptyStream;
			else return cframe;
		}

		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Compound.nil == exp) ?
				cframe : KStream.theEmptyStream;
		}

		/// <summary>
		/// Used by closureid 2: binds a lone argument to XSymbol in a fresh frame; any other
		/// argument count yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
			{
				frame = frame.addBinding(new Binding(KeywordSymbols.XSymbol, exp.car));
				return frame;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// After apply adjoins the frame, looking up XSymbol returns the argument itself, so
		/// closureid 2 maps (v) to v.
		/// </summary>
		public Flowable ReadBoundArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.XSymbol);
		}

		/// <summary>
		/// Rebuilds the matched declaration from its bindings, keeping Modifiers, Type, Args and
		/// Implements but replacing the name with ClassFinalizeName, and splicing the BodyQuery
		/// segment in with crossAppend. Example: a matched (m t name a i s1) comes out under
		/// VbSubDeclKey as (m t ClassFinalizeName a i s1), then wrapped by Sch and Caret.
		/// </summary>
		public Flowable ExpandBasicForm(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.Caret).apply(env.lookupVariable(KeywordSymbols.Sch).crossCons
							(env.lookupVariable(KeywordSymbols.VbSubDeclKey).apply(
										env.lookupVariable(KeywordSymbols.Modifiers).crossCons
										 (env.lookupVariable(KeywordSymbols.Type).crossCons
													(SexpressionConstants.ClassFinalizeName.crossCons
													 (env.lookupVariable(KeywordSymbols.Args).crossCons
														(env.lookupVariable(KeywordSymbols.Implements).crossCons
														 (env.lookupVariable(KeywordSymbols.BodyQuery).crossAppend
														 (Compound.nil)))))),
										 null, globals).crossCons
										 (Compound.nil)),
										 null, globals);
		}

		/// <summary>
		/// Resumes work scheduled with GenericInternalFunction. Labels 0, 3 and 6 receive one match
		/// frame and expand it with ExpandBasicForm, ExpandAltForm or ExpandConditional, using a
		/// state of { globals }. Labels 1/2 and 4/5 continue the Alt and non-Alt body walks, using
		/// a state of { rest, iseg, env, globals }.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					// The frame is adjoined to the closure's own env rather than an environment
					// from state, and the result passes through the static
					// InternalFunction.addjoinresult before use.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandConditional(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
				case 4:
					result = MatchSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandAltForm(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
				case 1:
					result = MatchSequenceAlt((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandBasicForm(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Matches args according to closureid. If exp is CallXOperator, every match frame is
		/// expanded lazily through call; otherwise only the head frame is adjoined and expanded at
		/// once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			switch (closureid)
			{
				case 3:
					matched = MatchArguments(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						// Eager expansion uses only the first frame of the stream; any further
						// matches are not expanded.
						if (exp != KeywordSymbols.CallXOperator)
							result = ExpandConditional(env.adjoin((Frame)matched.getHead()), globals);
						else
							result = matched.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
					break;
				case 2:
					matched = BindSingleArgument(args, env, globals);
					if (matched != KStream.theEmptyStream)
						result = ReadBoundArgument(env.adjoin((Frame)matched.getHead()), globals);
					break;
				case 1:
					matched = MatchArgumentsAlt(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
							result = ExpandAltForm(env.adjoin((Frame)matched.getHead()), globals);
						else
							result = matched.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				case 0:
					matched = MatchPatternArgs(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
							result = ExpandBasicForm(env.adjoin((Frame)matched.getHead()), globals);
						else
							result = matched.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}
			// With no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (matched == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid and binds the given environment; the constructor does not keep
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	}
}

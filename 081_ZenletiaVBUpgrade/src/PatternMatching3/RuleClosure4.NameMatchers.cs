/*
 * Rule code that matches a property-name field, rewrites the PropKey string into an
 * underscore-joined key, and moves one matching control from the SsIndexTabProps list onto
 * CtabProps. ApplyPropNameRule is the entry point, and ProcessPropName fully runs RewritePropKey
 * before MatchSsIndexTabProps searches the list. Each matcher takes an expression and a Frame and
 * returns either theEmptyStream for no match or a stream of extended frames. Segment variables
 * such as Ctrl1, CtrlRealName and CtrlIndex are bound to SegmentAtom ranges of the input list.
 * Top-level rules return Compound.nil when they do not apply.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a StringAtom, whose text is turned into a character list; any other
		/// expression yields no match.
		/// </summary>
		public Flowable MatchNameKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchNameKeywordChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a list of exactly four characters equal, in order, to CharN, CharA, CharM and
		/// CharE, and returns the unchanged frame as the single solution.
		/// </summary>
		public Flowable MatchNameKeywordChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// test is true when the length is not four, which sends control to the final
			// empty-stream branch before any character is compared.
			bool test = (!(exp.Length() == 4));
			if (!test)
			{
				test = exp.car.equalp(SexpressionAtomTable.CharN);
				if (!test)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					test = exp.car.equalp(SexpressionAtomTable.CharA);
					if (!test)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						test = exp.car.equalp(SexpressionAtomTable.CharM);
						if (!test)
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							test = exp.car.equalp(SexpressionAtomTable.CharE);
							if (!test)
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								return cframe;
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the head of the PropNameField value with m123390, starting from an empty
		/// PairFrame. Only the first solution frame is adjoined to env; later solutions are
		/// ignored. Compound.nil, not the empty stream, signals that the rule did not apply.
		/// </summary>
		public Flowable ApplyPropNameRule(Environment env, Globals globals)
		{
			Flowable matchResult;
			Sexp matchstreamvalue = env.lookupVariable(ParserSymbols.PropNameField).getHead();
			matchResult = null;
			if ((matchResult = m123390(matchstreamvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return ProcessPropName(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}

		public Flowable ProcessPropName(Environment env, Globals globals)
		{
			// forceAllSolutions evaluates the PropKey rewrite completely before list matching
			// starts, instead of leaving it as a lazy stream that might never be consumed.
			RewritePropKey(env, globals).forceAllSolutions();

			return MatchSsIndexTabProps(env, globals);
		}

		/// <summary>
		/// The SsIndexTabProps value must be a SegmentAtom. Only the first frame of the
		/// Ctrl1-then-control match is used to update the lists.
		/// </summary>
		public Flowable MatchSsIndexTabProps(Environment env, Globals globals)
		{
			Flowable matchResult;
			Sexp matchstreamvalue = env.lookupVariable(ParserSymbols.SsIndexTabProps).getHead();
			matchResult = null;
			if ((matchResult = MatchTabPropsSegment(matchstreamvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return UpdateTabProps(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}

		public Flowable UpdateTabProps(Environment env, Globals globals)
		{
			// Appends the matched Control as a one-element list to the end of CtabProps and stores
			// the result through Segment. It is forced so this update completes before the second
			// assignment.
			env.setVariable(ParserSymbols.CtabProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.CtabProps).crossAppend(env.lookupVariable(ParserSymbols.Control).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

			// SsIndexTabProps becomes Ctrl1 followed by Ctrl2, with Control left out between them.
			// For example, with a list A B C where B matches and Ctrl2 holds C, the list becomes A
			// C and CtabProps gains B.
			return env.setVariable(ParserSymbols.SsIndexTabProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Ctrl1).crossAppend(env.lookupVariable(ParserSymbols.Ctrl2).crossAppend(Compound.nil)), null, globals));
		}

		public Flowable MatchTabPropsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchTabPropsList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTabPropsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCtrl1Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries split points from the front. Ctrl1 starts empty (iseg to exp) and grows by one
		/// item per pass through setEnd on the SegmentAtom bound in the frame. At the first
		/// position where a control matches, its solutions are interleaved with a GenericPromise
		/// that carries that position, iseg and the frame from before Ctrl1 was bound.
		/// </summary>
		public Flowable MatchCtrl1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable tresult_0;
			SegmentAtom tss = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl1, tss));
			while (exp != Compound.nil)
			{
				if ((tresult_0 = MatchControlAtHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tresult_0.interleave(new GenericPromise(this, 29, exp, iseg, tcframe, env, globals));
				}
				exp = exp.cdr;
				tss.setEnd(exp);
			}
			// Here exp is nil, so this call returns the empty stream. An empty list, or one with
			// no matching control, therefore yields no match.
			return MatchControlAtHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head item as a control and passes each resulting frame, with the remaining
		/// items, to internal function 28.
		/// </summary>
		public Flowable MatchControlAtHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchControlItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCtrl2List(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCtrl2Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Ctrl2 to everything from exp to the end of the list and always succeeds, returning
		/// the extended frame as a one-frame result.
		/// </summary>
		public Flowable BindCtrl2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A control item must be a RubyObject form. Every frame from MatchRubyObject goes,
		/// together with the item itself, to internal function 27.
		/// </summary>
		public Flowable MatchControlItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchStream = null;

			matchStream = MatchRubyObject(exp, cframe, env, globals);

			return matchStream.flatmap(new GenericInternalFunction(this, 27, exp, env, globals));
		}

		public Flowable BindControl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Control, exp));

			return cframe;
		}

		public Flowable MatchRubyObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null when exp is not a RubyObject form. Otherwise its result is
			// treated as a Compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
			{
				return MatchRubyObjectArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least two arguments: the first is bound to Type and the second to Name, which
		/// must pass FilterByName. With zero or one argument the match fails. Passing frames
		/// continue on the arguments after the name through internal function 26.
		/// </summary>
		public Flowable MatchRubyObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = (exp == Compound.nil);
			if (!test)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil);
			if (!test)
			{
				return FilterByName(BindName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 26, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCtrlPropsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCtrlPropsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindCtrlPropsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlProps, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Keeps the frame from BindName only when IsEqual of Name and PropKey holds, evaluated in
		/// env extended by that frame. An empty result or a single Globals.FALSE rejects it, and
		/// any other single value returns the frame unchanged. Several result values are passed
		/// with the frame to internal function 25.
		/// </summary>
		public Flowable FilterByName(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable kresult = null;
			bool test = (matchresult != KStream.theEmptyStream);
			if (!test)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				kresult = null;
				kresult = CheckNameMatchesPropKey(env.adjoin(((Frame) matchresult)), globals);
				test = (kresult != KStream.theEmptyStream);
				if (!test)
				{
					kresult = KStream.theEmptyStream;
				}
				else
				{
					test = !kresult.isSingletonStream();
					if (!test)
					{
						test = (kresult == Globals.FALSE);
						if (!test)
						{
							kresult = matchresult;
						}
						else
						{
							kresult = KStream.theEmptyStream;
						}
					}
					else
					{
						kresult = kresult.flatmap(new GenericInternalFunction(this, 25, matchresult));
					}
				}
				return kresult;
			}
		}

		public Flowable CheckNameMatchesPropKey(Environment env, Globals globals)
		{
			// Calls the IsEqual value found in the environment with a two-element argument list of
			// Name and PropKey.
			return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.PropKey).crossCons(Compound.nil)), null, globals);
		}

		public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp));

			return cframe;
		}

		/// <summary>
		/// When PropKey is a string of name characters, then '(', then index characters, then
		/// whatever z1123401 accepts, PropKey is set to StringKeyword applied to '_', CtrlRealName,
		/// '_', CtrlIndex. For example, with Text1(3), if the name test stops at '(' and the index
		/// test accepts 3, the new key is built from _Text1_3.
		/// </summary>
		public Flowable RewritePropKey(Environment env, Globals globals)
		{
			Flowable matchResult;
			Sexp matchstreamvalue = env.lookupVariable(ParserSymbols.PropKey).getHead();
			matchResult = null;
			if ((matchResult = MatchPropKeyString(matchstreamvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return env.setVariable(ParserSymbols.PropKey, env.lookupVariable(ParserSymbols.StringKeyword).apply(((Sexp) SexpressionAtomTable.CharUnderscore).crossCons(env.lookupVariable(ParserSymbols.CtrlRealName).crossAppend(((Sexp) SexpressionAtomTable.CharUnderscore).crossCons(env.lookupVariable(ParserSymbols.CtrlIndex).crossAppend(Compound.nil)))), null, globals));
			}
			else
			{
				return Compound.nil;
			}
		}

		public Flowable MatchPropKeyString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCtrlRealNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCtrlRealNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCtrlRealNameSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The match is greedy and does not backtrack: CtrlRealName takes the longest run accepted
		/// by MatchNameChar. The first rejected character, or the end of the list, goes to
		/// MatchOpenParen. Only a character test that yields more than one frame branches, through
		/// internal function 24.
		/// </summary>
		public Flowable MatchCtrlRealNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult_0 = null;
			Frame tcframe = cframe;
			SegmentAtom tss = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlRealName, tss));
			while (exp != Compound.nil)
			{
				// Character tests run against tcframe, which lacks the CtrlRealName binding.
				// MatchOpenParen receives cframe, which carries that binding.
				if ((tresult_0 = MatchNameChar(exp.car, tcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tresult_0.isSingletonStream())
					{
						tcframe = ((Frame) tresult_0.getHead());
					}
					else
					{
						return tresult_0.flatmap(new GenericInternalFunction(this, 24, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchOpenParen(exp, cframe, env, globals);
				}
				tss.setEnd(exp);
			}
			return MatchOpenParen(exp, cframe, env, globals);
		}

		/// <summary>
		/// The test is inverted: a character counts only when m123398 finds no match for it, and
		/// then the frame is returned unchanged.
		/// </summary>
		public Flowable MatchNameChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (m123398(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchOpenParen(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails on an empty remainder or when the next character is not CharOpenParen.
			// Otherwise the parenthesis is consumed, so CtrlIndex starts just after it.
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharOpenParen))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchCtrlIndexSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Uses the same greedy scheme as the name segment: CtrlIndex takes the longest run
		/// accepted by MatchIndexChar. The rest of the list, possibly empty, goes to z1123401 with
		/// the CtrlIndex binding.
		/// </summary>
		public Flowable MatchCtrlIndexSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult_0 = null;
			Frame tcframe = cframe;
			SegmentAtom tss = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlIndex, tss));
			while (exp != Compound.nil)
			{
				if ((tresult_0 = MatchIndexChar(exp.car, tcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tresult_0.isSingletonStream())
					{
						tcframe = ((Frame) tresult_0.getHead());
					}
					else
					{
						return tresult_0.flatmap(new GenericInternalFunction(this, 23, exp, iseg, env, globals));
					}
				}
				else
				{
					return z1123401(exp, cframe, env, globals);
				}
				tss.setEnd(exp);
			}
			return z1123401(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverted like MatchNameChar: a character is accepted only when z1123403 yields the empty
		/// stream.
		/// </summary>
		public Flowable MatchIndexChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (z1123403(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	}
}

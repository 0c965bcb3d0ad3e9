/*
 * Implements four rewrite rules as one closure, with closureid choosing which rule apply runs: 3
 * rewrites a bookmark member access, 2 and 1 build refresh mappings, and 0 builds an end-of-file
 * action mapping. Each rule first checks that its argument list has exactly one element and binds
 * that element in a fresh frame. It then evaluates its body in the closure's environment extended
 * with that frame. The bookmark rule matches its expression through a chain of pattern methods
 * that hand frames to each other via flatmap, interleave and the label-based continuations in
 * call. When a rule's argument check fails, apply decides from the calling expression whether to
 * return an empty stream, return that expression, or throw.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	[System.Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Labels that call switches on; each one names the step to resume when a
		/// GenericInternalFunction or GenericPromise created here is invoked.
		/// </summary>
		private const int MatchVirtualDataLabel = 0;
		private const int KeepIfTrueLabel = 1;
		private const int EndOfArgumentsLabel = 2;
		private const int BindRecordsetLabel = 3;
		private const int BindMemberNameLabel = 4;

		/// <summary>
		/// Selects the rule that apply runs; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is accepted but not stored.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Succeeds only for a one-element argument list, e.g. (e) binds Expression to e; () or (e
		/// f) give the empty stream.
		/// </summary>
		public Flowable MatchExpressionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return frame.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBookmarkRule(Environment env, Globals globals)
		{
			return EvaluateBookmarkMatch(env, globals);
		}

		/// <summary>
		/// Only the first matching frame is used. Without a match the result is Compound.nil, not
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateBookmarkMatch(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame frame = PairFrame.nil;
			// The match starts from an empty frame, so the bindings come only from the
			// expression's own shape.
			Flowable match = MatchDotReference(expression, frame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				// The match yields a stream of frames; its head is the frame that makes Rs and the
				// other pattern variables visible to BuildBookmarkResult.
				env = env.adjoin((Frame)(object)match.getHead());
				return BuildBookmarkResult(env, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Logs a different-behaviour warning for the bookmark key, then returns DotOp applied to
		/// (ResArrow(Rs), IdOp(BookmarkName)).
		/// </summary>
		public Flowable BuildBookmarkResult(Environment env, Globals globals)
		{
			Flowable logWarning = env.lookupVariable(UpgradeSymbols.LogDifferentBehaviorEwi);
			// The constant argument list is built on first use and cached in a shared slot on
			// VbMemberAtoms, so later calls reuse the same Compound.
			Compound warningArgs = VbMemberAtoms.CompoundSlot071;
			if (warningArgs == null)
			{
				warningArgs = new Compound(VbMemberAtoms.DaoRecordsetBookmarkKey, new Compound(VbMemberAtoms.DifferentTypeText, Compound.nil));
				VbMemberAtoms.CompoundSlot071 = warningArgs;
			}
			// forceAllSolutions runs the whole logging stream now, so the warning is emitted
			// before the replacement expression is built.
			logWarning.apply(warningArgs, null, globals).forceAllSolutions();

			Flowable dotOperator = env.lookupVariable(UpgradeSymbols.DotOp);
			Flowable recordset = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Rs).crossCons(Compound.nil), null, globals);
			Flowable idOperator = env.lookupVariable(UpgradeSymbols.IdOp);
			Compound memberArgs = VbMemberAtoms.CompoundSlot070;
			if (memberArgs == null)
			{
				memberArgs = new Compound(VbMemberAtoms.BookmarkName, Compound.nil);
				VbMemberAtoms.CompoundSlot070 = memberArgs;
			}
			Flowable member = idOperator.apply(memberArgs, null, globals);
			return dotOperator.apply(recordset.crossCons(member.crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matches the outer dot reference. For (DotRef (DotRef d r) b) the resulting frame binds
		/// X=d, Rs=(DotRef d r) and Y=b.
		/// </summary>
		public Flowable MatchDotReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
			if (exp != null)
			{
				// A non-null result from the functor check is treated as a compound, and its cdr
				// is taken as the dot arguments.
				return MatchDotArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The first argument is matched as the recordset operand; each frame it yields then
			// resumes at BindMemberName with the remaining arguments.
			Flowable matches = MatchRecordsetOperand(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return matches.flatmap(new GenericInternalFunction(this, BindMemberNameLabel, state));
		}

		/// <summary>
		/// Requires exactly one argument after the recordset operand and binds it to Y; a longer or
		/// empty tail drops the frame.
		/// </summary>
		public Flowable BindMemberName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchRecordsetOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchInnerDotReference(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			// Each inner match is extended with Rs bound to the whole operand expression, not to
			// one of its parts.
			return matches.flatmap(new GenericInternalFunction(this, BindRecordsetLabel, state));
		}

		public Flowable BindRecordset(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(UpgradeSymbols.Rs, exp));
		}

		public Flowable MatchInnerDotReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand must itself be a dot reference; otherwise the whole bookmark match
			// yields nothing.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef);
			if (exp != null)
			{
				return MatchInnerDotArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchInnerDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The inner head is bound to X first, so the data-control check can look X up;
			// surviving frames then resume at EndOfArguments.
			Flowable matches = CheckDataControl(BindHead(exp.car, cframe, env, globals), env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return matches.flatmap(new GenericInternalFunction(this, EndOfArgumentsLabel, state));
		}

		/// <summary>
		/// Passes the frame on unchanged only when exactly one inner argument follows the head.
		/// </summary>
		public Flowable EndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a single frame: the frame is returned if the data-control test on its bindings
		/// is true, and the empty stream is returned otherwise.
		/// </summary>
		public Flowable CheckDataControl(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// The match result is cast to Frame, because BindHead returns the frame from
			// addBinding.
			Flowable condition = EvaluateDataControlCondition(env.adjoin((Frame)matchresult), globals);
			if (condition == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// A single TRUE or FALSE is decided at once; a stream of several results is filtered
			// through the KeepIfTrue continuation, so the frame appears once per non-FALSE result.
			if (condition.isSingletonStream())
			{
				return (object)condition == Globals.FALSE ? KStream.theEmptyStream : matchresult;
			}
			object[] state = new object[] { matchresult };
			return condition.flatmap(new GenericInternalFunction(this, KeepIfTrueLabel, state));
		}

		public Flowable EvaluateDataControlCondition(Environment env, Globals globals)
		{
			return IsDataControlType(env, globals);
		}

		public Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp));
		}

		/// <summary>
		/// Asks the symbol table for X's type name, then for that type's complete name, and
		/// compares the complete name with two known names. Only the first complete-name solution
		/// is tested.
		/// </summary>
		public Flowable IsDataControlType(Environment env, Globals globals)
		{
			var completeNameFunction = MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableVar));
			var typeNameFunction = MUtils.the_sexecuting(UpgradeSymbols.GetTypeName, env.lookupVariable(UpgradeSymbols.SymbolTableVar));
			Flowable typeName = typeNameFunction.apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals);
			Sexp completeName = completeNameFunction.apply(typeName.crossCons(Compound.nil), null, globals).getHead();
			Frame frame = PairFrame.nil;
			if (MatchDataTypeName(completeName, frame, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts either VbDataName or VirtualDataXKey. The second test is deferred in a promise
		/// and interleaved, so it runs only when the stream is walked past the first.
		/// </summary>
		public Flowable MatchDataTypeName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchVbDataName(exp, cframe, env, globals);
			object[] state = new object[] { exp, cframe, env, globals };
			return matches.interleave(new GenericPromise(this, MatchVirtualDataLabel, state));
		}

		/// <summary>
		/// Compares with equalp and returns the unchanged frame on success, so this test adds no
		/// bindings.
		/// </summary>
		public Flowable MatchVirtualDataKey(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbMemberAtoms.VirtualDataXKey))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchVbDataName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbMemberAtoms.VbDataName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The same one-argument check as the other rules, binding the single argument to
		/// EntrySymbol.
		/// </summary>
		public Flowable MatchRefreshArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return frame.addBinding(new Binding(UpgradeSymbols.EntrySymbol, exp.car));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds a function mapping from the segment for the refresh name and applies it to the
		/// bound entry.
		/// </summary>
		public Flowable EvaluateRefresh(Environment env, Globals globals)
		{
			Flowable functionOptions = env.lookupVariable(UpgradeSymbols.StandardFunOptions);
			Flowable segment = env.lookupVariable(UpgradeSymbols.Segment);
			// This cache slot is shared with EvaluateRefreshAlias, so both rules use the same
			// constant list.
			Compound constants = VbMemberAtoms.CompoundSlot072;
			if (constants == null)
			{
				constants = new Compound(VbMemberAtoms.RefreshName, Compound.nil);
				VbMemberAtoms.CompoundSlot072 = constants;
			}
			Flowable mapping = functionOptions.apply(segment.apply(constants, null, globals).crossAppend(Compound.nil), null, globals);
			return mapping.apply(env.lookupVariable(UpgradeSymbols.EntrySymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchRefreshAliasArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return frame.addBinding(new Binding(UpgradeSymbols.EntrySymbol, exp.car));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds the same mapping as EvaluateRefresh; only the closureid that selects it differs.
		/// </summary>
		public Flowable EvaluateRefreshAlias(Environment env, Globals globals)
		{
			Flowable functionOptions = env.lookupVariable(UpgradeSymbols.StandardFunOptions);
			Flowable segment = env.lookupVariable(UpgradeSymbols.Segment);
			Compound constants = VbMemberAtoms.CompoundSlot072;
			if (constants == null)
			{
				constants = new Compound(VbMemberAtoms.RefreshName, Compound.nil);
				VbMemberAtoms.CompoundSlot072 = constants;
			}
			Flowable mapping = functionOptions.apply(segment.apply(constants, null, globals).crossAppend(Compound.nil), null, globals);
			return mapping.apply(env.lookupVariable(UpgradeSymbols.EntrySymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchEofActionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return frame.addBinding(new Binding(UpgradeSymbols.EntrySymbol, exp.car));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds a field mapping instead of a function mapping. Its segment pairs the end-of-file
		/// action name with a freshly produced integer reference type.
		/// </summary>
		public Flowable EvaluateEofAction(Environment env, Globals globals)
		{
			Flowable fieldOptions = env.lookupVariable(UpgradeSymbols.StandardFieldOptions);
			Flowable segment = env.lookupVariable(UpgradeSymbols.Segment);
			// IntegerRefType is a procedure called with no arguments; its result becomes the
			// second element of the segment arguments.
			Flowable integerType = env.lookupVariable(UpgradeSymbols.IntegerRefType).apply(Compound.nil, null, globals);
			Flowable segmentArgs = VbMemberAtoms.EofActionName.crossCons(integerType.crossCons(Compound.nil));
			Flowable mapping = fieldOptions.apply(segment.apply(segmentArgs, null, globals).crossAppend(Compound.nil), null, globals);
			return mapping.apply(env.lookupVariable(UpgradeSymbols.EntrySymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Resumes a deferred step. The state array holds the values captured when the continuation
		/// was created, in the order each caller listed them, and arg is the stream element being
		/// processed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case BindMemberNameLabel:
					result = BindMemberName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case BindRecordsetLabel:
					result = BindRecordset((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case EndOfArgumentsLabel:
					result = EndOfArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// arg is one result of the data-control condition; any value other than FALSE
				// keeps the captured frame.
				case KeepIfTrueLabel:
					if ((object)arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				case MatchVirtualDataLabel:
					result = MatchVirtualDataKey((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// If the argument check fails, the rule falls back as follows. It returns the empty stream
		/// when called through CallXOperator, returns exp unchanged when exp is a symbol, and
		/// otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			switch (closureid)
			{
				case 3:
					match = MatchExpressionArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateBookmarkRule(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 2:
					match = MatchRefreshArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateRefresh(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 1:
					match = MatchRefreshAliasArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateRefreshAlias(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 0:
					match = MatchEofActionArgument(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateEofAction(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
			}
			// This fallback runs only when the argument check itself failed. A bookmark rule whose
			// expression does not match still returns Compound.nil from EvaluateBookmarkMatch.
			if (match == KStream.theEmptyStream)
			{
				if ((object)exp == UpgradeSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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

		/// <summary>
		/// The copy keeps closureid but takes the new environment; null is passed for globals,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	}
}

/*
 * Rewrites matched Kablok S-expressions into new ones, with closureid choosing one of four rules,
 * and each rule pairs an argument pattern with a template. apply runs the chosen pattern over the
 * argument list, which yields a stream of binding frames. It then adjoins a frame to the closure's
 * environment and builds the template from the bound names, either once from the first frame or,
 * when exp is SymbolCallXOperator, once per frame through flatmap. Matching is written in
 * continuation style: each flatmap or interleave step captures its pending work as a
 * GenericInternalFunction or GenericPromise, whose label and state array call later routes back to
 * the right method. Guards read ApplyCodeImprovements and GenerateCsharp from the environment and
 * can run type lookups. Two templates build argument lists holding GetValueAtom or SetValueAtom,
 * which are cached in static AtomLiterals slots.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// Serializable closure atom whose whole behaviour is picked by closureid; getcopy keeps that
	/// id, so a copy bound to another environment still runs the same rule.
	/// </summary>
	[System.Serializable]
	public class RuleClosure5 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply. 3 turns a GetValue call plus a value into a SetValue call. 2
		/// builds a GetValue call on an array and its indexes, wrapping it in a Cast when a type is
		/// found. 1 expands an array Def found inside a segment. 0 lifts a Seq or Assign item out
		/// of a segment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; env goes to the base class, whose env field apply
		/// and the templates later read.
		/// </summary>
		public RuleClosure5(int cid,
			Environment env,
			Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule's argument pattern on args and then picks a result. In call-operator mode
		/// every matching frame goes through the template, and a failed match gives the empty
		/// stream. Otherwise only the first frame is used; a failed match then returns exp itself
		/// when it is a SymbolAtom and throws OutOfTheLanguageException for any other exp.
		/// </summary>
		public override Flowable apply(Compound args,
						Flowable exp,
						Globals globals)
		{
			Flowable res = null;
			Flowable argsval = null;
			switch (closureid)
			{
				case 3:
					argsval = EvaluateAll(args, env, globals);
					if (!(argsval == KStream.theEmptyStream))
					{
						// In call-operator mode each frame becomes one result: label 33 in call
						// adjoins that frame and runs BuildCombinedResult, the same work the else
						// branch does for the first frame alone.
						if (exp == SymbolCatalog.SymbolCallXOperator)
						{
							res = argsval.flatmap(new GenericInternalFunction(this, 33, new object[] { globals }));
						}
						else
						{
							// Only the first frame's bindings reach the template; any further
							// solutions in argsval are not used on this path.
							res = BuildCombinedResult(env.adjoin((Frame)argsval.getHead()), globals);
						}
					}
					break;
				case 2:
					// Binds Array to the first argument and Indexes to the rest, but only if the
					// guard on Array's type holds.
					argsval = EvaluateSequenceChain(args, env, globals);
					if (!(argsval == KStream.theEmptyStream))
					{
						if (exp == SymbolCatalog.SymbolCallXOperator)
						{
							res = argsval.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
						}
						else
						{
							res = ApplyDefineForm(env.adjoin((Frame)argsval.getHead()), globals);
						}
					}
					break;
				case 1:
					// Needs exactly two arguments: Mods, and a segment that holds a Def of an
					// array.
					argsval = ApplyLetForm(args, env, globals);
					if (!(argsval == KStream.theEmptyStream))
					{
						if (exp == SymbolCatalog.SymbolCallXOperator)
						{
							res = argsval.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
						}
						else
						{
							res = DefineMatcherVariables(env.adjoin((Frame)argsval.getHead()), globals);
						}
					}
					break;
				case 0:
					// Needs exactly two arguments: Modifiers, and a segment that holds a Seq or
					// Assign form.
					argsval = ApplyQuoteForm(args, env, globals);
					if (!(argsval == KStream.theEmptyStream))
					{
						if (exp == SymbolCatalog.SymbolCallXOperator)
						{
							res = argsval.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
						}
						else
						{
							res = ApplyPairForm(env.adjoin((Frame)argsval.getHead()), globals);
						}
					}
					break;
			}
			// Reached after any failed match and also for empty argument lists, because every
			// matcher reports failure as theEmptyStream and not as null.
			if (argsval == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.SymbolCallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A bare symbol whose arguments do not match stands for itself and is returned
					// unchanged.
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// Makes a closure that runs the same rule over a new environment; globals can be null here
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure5(closureid, env, null);
		}

		#region Kernel rule functions

		/// <summary>
		/// Pattern for rule 3. args must hold a GetValue call, either (Cast (Funcall (Dot array (Id
		/// GetValue)) indexes...) innerType) or (Funcall (Dot array (Id GetValue)) indexes...),
		/// followed by exactly one value. Each frame from the first argument must pass the type
		/// guard (label 31) before label 32 checks the rest of the list and binds Value. An empty
		/// args list gives the empty stream.
		/// </summary>
		public Flowable EvaluateAll(Compound exp,
									Environment env,
									Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchExpression(exp.car, frame, env, globals);
				Flowable guarded = matched.flatmap(new GenericInternalFunction(this, 31, new object[] { env, globals }));
				return guarded.flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation of EvaluateAll: the rest of args must be exactly one element, which becomes
		/// Value. No trailing argument, or two or more, rejects the frame.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolValue, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for rule 3, run in the environment extended with the match frame. When the head of
		/// ApplyCodeImprovements is Globals.FALSE it returns FALSE, which turns the rule off;
		/// otherwise it returns the result of the type test on Array.
		/// </summary>
		public Flowable EvaluateGuarded(Environment env,
										Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolApplyCodeImprovements).getHead() == Globals.FALSE ? Globals.FALSE : CheckSexecutionSucceeds(env, globals);
		}

		/// <summary>
		/// Both shapes of the first argument are tried in MatchExpressionList.
		/// </summary>
		public Flowable MatchExpression(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			return MatchExpressionList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds the type of Array through a chain of calls: GetExprRes on FormatExpression applied
		/// to Array, that result passed to CompleteNameToExp, and that passed to GetType on the
		/// symbol table. The head of the last stream is the type expression. Returns TRUE when
		/// InterleaveMatch yields anything for that type and FALSE otherwise.
		/// </summary>
		public Flowable CheckSexecutionSucceeds(Environment env,
												Globals globals)
		{
			Sexp expression = MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable))
				.apply(env.lookupVariable(SymbolCatalog.SymbolCompleteNameToExp)
					.apply(MUtils.the_sexecuting(SymbolCatalog.SymbolGetExprRes, env.lookupVariable(SymbolCatalog.SymbolFormatExpression))
						.apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil), null, globals)
				.getHead();
			Frame frame = PairFrame.nil;
			if (!(InterleaveMatch(expression, frame, env, globals) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Accepts the type when it is not an AndArray form (MatchAndFilter), or when the Sch
		/// argument matcher with DefineFormMatcher accepts it (label 29, run only when the promise
		/// is forced). lframe keeps the incoming frame for that second branch.
		/// </summary>
		public Flowable InterleaveMatch(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchAndFilter(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 29, new object[] { exp, lframe, env, globals }));
		}

		/// <summary>
		/// Runs MatchSchArgs with a SchMatcherFuncList holding one DefineFormMatcher, then flatmaps
		/// its frames through SchMatcherInternalFunction for the same expression.
		/// </summary>
		public Flowable MatchExpressionArgs(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new DefineFormMatcher(env), null), exp, cframe, env, globals)
				.flatmap(new SchMatcherInternalFunction(SymbolCatalog.SymbolSch, new SchMatcherFuncList(new DefineFormMatcher(env), null), exp, env));
		}

		/// <summary>
		/// Negated match: returns cframe when exp is not an AndArray form and the empty stream when
		/// it is. The frame itself is never changed.
		/// </summary>
		public Flowable MatchAndFilter(Sexp exp,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			if (!(MatchFunctorTail(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Succeeds for any (AndArray ...) form whatever its arguments, because ExpandSegments
		/// accepts every element.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArray)) != null)
			{
				return ExpandCompoundTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandCompoundTail(Compound exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			return ExpandSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the argument list one element at a time, threading a frame through IdentityFrame.
		/// When a step yields more than one frame, the rest of the walk resumes once per frame
		/// through label 28. ReturnFrameIfEmpty hands back cframe, the frame given on entry, only
		/// when the whole list has been used. Since IdentityFrame returns its frame, (AndArray a b)
		/// passes with cframe unchanged.
		/// </summary>
		public Flowable ExpandSegments(Compound exp,
									   Compound iseg,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			Flowable result = null;
			Frame lframe = cframe;
			while (!(exp == Compound.nil))
			{
				if ((result = IdentityFrame(exp.car, lframe, env, globals)) == KStream.theEmptyStream)
				{
					return ReturnFrameIfEmpty(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					lframe = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 28, new object[] { exp, iseg, env, globals }));
				}
			}
			return ReturnFrameIfEmpty(exp, cframe, env, globals);
		}

		/// <summary>
		/// Element test that accepts anything and leaves the frame as it is.
		/// </summary>
		public Flowable IdentityFrame(Sexp exp,
									  Frame cframe,
									  Environment env,
									  Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Success only at the end of the list; a non-nil rest means elements were left over.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries the Cast shape and, interleaved with it through label 27, the bare Funcall shape.
		/// Both bind Array and Indexes; only the Cast shape also binds InnerType.
		/// </summary>
		public Flowable MatchExpressionList(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchFunctorHead(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 27, new object[] { exp, lframe, env, globals }));
		}

		public Flowable MatchWrappedExpression(Sexp exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches (Funcall callee args...) and passes the list after the functor to MatchBodyList.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFuncallKeyword)) != null)
			{
				return MatchBodyList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first item must be the callee (Dot array (Id GetValue)); label 26 then binds Indexes
		/// to the remaining call arguments. An empty list fails.
		/// </summary>
		public Flowable MatchBodyList(Compound exp,
									  Frame cframe,
									  Environment env,
									  Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchBodyElement(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentCompound(Compound exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Indexes to a segment running from exp to the end of the list. For (Funcall callee
		/// i j) Indexes covers (i j), and for a call with no indexes it covers nothing.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp,
										 Compound iseg,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolIndexes, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches (Dot ...) and checks its operands with MatchOperandPair.
		/// </summary>
		public Flowable MatchBodyElement(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword)) != null)
			{
				return MatchOperandPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two operands: the first is bound to Array without any test, and the second
		/// must be (Id GetValue). One operand, or three or more, fails.
		/// </summary>
		public Flowable MatchOperandPair(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArray, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return MatchOperandTail(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// The member operand must be an (Id ...) form.
		/// </summary>
		public Flowable MatchOperandTail(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword)) != null)
			{
				return CheckOperandEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The Id form must hold exactly one item, and it must be equalp to GetValueAtom.
		/// </summary>
		public Flowable CheckOperandEmpty(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil && exp.car.equalp(AtomLiterals.GetValueAtom))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (Cast call type) and hands its arguments to MatchHeadList.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCastKeyword)) != null)
			{
				return MatchHeadList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first Cast argument must be the GetValue call (MatchElementPattern, then label 24
		/// for its indexes); label 25 then requires exactly one more argument, which is bound to
		/// InnerType.
		/// </summary>
		public Flowable MatchHeadList(Compound exp,
									  Frame cframe,
									  Environment env,
									  Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchElementPattern(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds InnerType to the last Cast argument and fails unless exactly one argument remains.
		/// </summary>
		public Flowable BindSingleElement(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerType, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same Funcall, Dot and Id chain as MatchFunctorBody, repeated for the call nested inside
		/// Cast.
		/// </summary>
		public Flowable MatchElementPattern(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFuncallKeyword)) != null)
			{
				return MatchElementList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchElementList(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchRemainderElement(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentRemainder(Compound exp,
											 Frame cframe,
											 Environment env,
											 Globals globals)
		{
			return BindSegmentRemainderFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Indexes for the Cast branch the same way BindSegmentFrame does for the bare call.
		/// </summary>
		public Flowable BindSegmentRemainderFrame(Compound exp,
												  Compound iseg,
												  Frame cframe,
												  Environment env,
												  Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolIndexes, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchRemainderElement(Sexp exp,
											  Frame cframe,
											  Environment env,
											  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword)) != null)
			{
				return MatchRemainderPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-operand rule as MatchOperandPair: Array comes first and (Id GetValue) second.
		/// </summary>
		public Flowable MatchRemainderPair(Compound exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArray, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainderTail(exp.car, cframe, env, globals);
		}

		public Flowable MatchRemainderTail(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword)) != null)
			{
				return CheckRemainderEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckRemainderEmpty(Compound exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil && exp.car.equalp(AtomLiterals.GetValueAtom))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Template of rule 3: builds (Funcall (Dot array (Id SetValue)) value indexes...) from the
		/// bound names. For example, Array a, Value v and Indexes (i j) give (Funcall (Dot a (Id
		/// SetValue)) v i j). Each keyword is looked up in env and applied as a constructor.
		/// InnerType is not read here, so a Cast around the GetValue call does not appear in the
		/// result.
		/// </summary>
		public Flowable BuildCombinedResult(Environment env,
											Globals globals)
		{
			Flowable funcall = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword);
			Flowable dot = env.lookupVariable(SymbolCatalog.SymbolDotKeyword);
			Flowable array = env.lookupVariable(SymbolCatalog.SymbolArray);
			Flowable id = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
			Compound setValueArgs;
			// The one-item list holding SetValueAtom is built on first use and then kept in the
			// static CompoundSlot03, so later calls reuse the same Compound.
			if (AtomLiterals.CompoundSlot03 != null)
			{
				setValueArgs = AtomLiterals.CompoundSlot03;
			}
			else
			{
				setValueArgs = new Compound(AtomLiterals.SetValueAtom, Compound.nil);
				AtomLiterals.CompoundSlot03 = setValueArgs;
			}
			// Value is consed in front of the Indexes segment, which is added with crossAppend, so
			// Value is the first argument of the call and the indexes follow it.
			return funcall.apply(dot.apply(array.crossCons(id.apply(setValueArgs, null, globals).crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.SymbolValue).crossCons(env.lookupVariable(SymbolCatalog.SymbolIndexes).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Pattern for rule 2. The first argument is bound to Array and must pass
		/// ValidateMatchResult; label 22 then binds every remaining argument to Indexes. An empty
		/// args list fails, while a single argument passes with empty Indexes.
		/// </summary>
		public Flowable EvaluateSequenceChain(Compound exp,
											  Environment env,
											  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				Flowable matched = ValidateMatchResult(BindMatchOperand(exp.car, frame, env, globals), env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentBody(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			return BindSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Indexes to the tail after the array argument, which may be empty.
		/// </summary>
		public Flowable BindSegmentBody(Compound exp,
										Compound iseg,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolIndexes, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs the guard in env extended with the frame. An empty guard stream or a single FALSE
		/// rejects the frame, and any other single value keeps it. A longer stream is filtered
		/// value by value through label 21, which keeps the frame once for each value that is not
		/// FALSE.
		/// </summary>
		public Flowable ValidateMatchResult(Flowable matchresult,
											Environment env,
											Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable check = CheckAdjoinedEnvironment(env.adjoin((Frame)matchresult), globals);
			if (check == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (check.isSingletonStream())
			{
				if (!(check == Globals.FALSE))
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return check.flatmap(new GenericInternalFunction(this, 21, new object[] { matchresult }));
		}

		/// <summary>
		/// Same switch as EvaluateGuarded: FALSE when ApplyCodeImprovements is off, otherwise the
		/// type test in EvaluateMatchCondition.
		/// </summary>
		public Flowable CheckAdjoinedEnvironment(Environment env,
												 Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolApplyCodeImprovements).getHead() == Globals.FALSE ? Globals.FALSE : EvaluateMatchCondition(env, globals);
		}

		/// <summary>
		/// Binds Array to the argument without any test; the guard does the filtering afterwards.
		/// </summary>
		public Flowable BindMatchOperand(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArray, exp));
			return cframe;
		}

		/// <summary>
		/// Finds Array's type through the same GetExprRes, CompleteNameToExp and GetType chain as
		/// CheckSexecutionSucceeds, but tests it with InterleaveMatchResult. Returns TRUE when that
		/// match yields anything and FALSE otherwise.
		/// </summary>
		public Flowable EvaluateMatchCondition(Environment env,
											   Globals globals)
		{
			Sexp expression = MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable))
				.apply(env.lookupVariable(SymbolCatalog.SymbolCompleteNameToExp)
					.apply(MUtils.the_sexecuting(SymbolCatalog.SymbolGetExprRes, env.lookupVariable(SymbolCatalog.SymbolFormatExpression))
						.apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil), null, globals)
				.getHead();
			Frame frame = PairFrame.nil;
			if (!(InterleaveMatchResult(expression, frame, env, globals) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Accepts a type of the form (AndArrayInconsistentDimensions x) with exactly one argument,
		/// or, through label 20, any type that the Sch argument matcher accepts with
		/// LetFormMatcher.
		/// </summary>
		public Flowable InterleaveMatchResult(Sexp exp,
											  Frame cframe,
											  Environment env,
											  Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchOperandHead(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 20, new object[] { exp, lframe, env, globals }));
		}

		/// <summary>
		/// Same as MatchExpressionArgs, except that the matcher entry is a LetFormMatcher.
		/// </summary>
		public Flowable MatchWithArgs(Sexp exp,
									  Frame cframe,
									  Environment env,
									  Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new LetFormMatcher(env), null), exp, cframe, env, globals)
				.flatmap(new SchMatcherInternalFunction(SymbolCatalog.SymbolSch, new SchMatcherFuncList(new LetFormMatcher(env), null), exp, env));
		}

		public Flowable MatchOperandHead(Sexp exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArrayInconsistentDimensions)) != null)
			{
				return CheckOperandHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument, which is left unbound.
		/// </summary>
		public Flowable CheckOperandHead(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Template of rule 2, first half: defines Result in env as (Funcall (Dot array (Id
		/// GetValue)) indexes...) and calls forceAllSolutions on what defineVariable returns. The
		/// list holding GetValueAtom is cached in the static CompoundSlot04, the same way the
		/// SetValue list is cached in BuildCombinedResult.
		/// </summary>
		public Flowable ApplyDefineForm(Environment env,
										Globals globals)
		{
			Flowable funcall = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword);
			Flowable dot = env.lookupVariable(SymbolCatalog.SymbolDotKeyword);
			Flowable array = env.lookupVariable(SymbolCatalog.SymbolArray);
			Flowable id = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
			Compound getValueArgs;
			if (AtomLiterals.CompoundSlot04 != null)
			{
				getValueArgs = AtomLiterals.CompoundSlot04;
			}
			else
			{
				getValueArgs = new Compound(AtomLiterals.GetValueAtom, Compound.nil);
				AtomLiterals.CompoundSlot04 = getValueArgs;
			}
			((Sexp)env.defineVariable(SymbolCatalog.SymbolResult,
				funcall.apply(dot.apply(array.crossCons(id.apply(getValueArgs, null, globals).crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolIndexes).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			// ApplyDefineBody reads the Result that was just defined.
			return ApplyDefineBody(env, globals);
		}

		/// <summary>
		/// Looks up Array's type again. If MatchDefineBody finds an InnerType in it, Result is
		/// wrapped as (Cast Result (ToRes InnerType)); otherwise Result is returned as it is. For
		/// example, a type (AndArray t), with GenerateCsharp not FALSE and t neither (AndVariant)
		/// nor (AndObject), gives (Cast Result (ToRes t)).
		/// </summary>
		public Flowable ApplyDefineBody(Environment env,
										Globals globals)
		{
			Sexp expression = MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable))
				.apply(env.lookupVariable(SymbolCatalog.SymbolCompleteNameToExp)
					.apply(MUtils.the_sexecuting(SymbolCatalog.SymbolGetExprRes, env.lookupVariable(SymbolCatalog.SymbolFormatExpression))
						.apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil), null, globals)
				.getHead();
			Flowable matched = null;
			Frame frame = PairFrame.nil;
			// Only the first frame of the match is used to build the Cast.
			if (!((matched = MatchDefineBody(expression, frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)matched.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolCastKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolResult)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// With no match, PairFrame.nil's head is adjoined and the Result without a Cast is
				// returned.
				matched = PairFrame.nil;
				env = env.adjoin((Frame)matched.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolResult);
			}
		}

		/// <summary>
		/// Two type shapes yield InnerType: (AndArray t rest...) through MatchDefineFunctor, and
		/// (AndArrayInconsistentDimensions t) through label 19.
		/// </summary>
		public Flowable MatchDefineBody(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchDefineFunctor(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 19, new object[] { exp, lframe, env, globals }));
		}

		public Flowable MatchDefineHead(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			return MatchDefineFunctor2(exp, cframe, env, globals);
		}

		public Flowable MatchDefineFunctor2(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArrayInconsistentDimensions)) != null)
			{
				return MatchDefineTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument, which must pass both BindDefineOperand and the GenerateCsharp
		/// check.
		/// </summary>
		public Flowable MatchDefineTail(Compound exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				return ValidateDefineMatch(BindDefineOperand(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering as ValidateMatchResult, with LookupDefineTarget as the check and label 18
		/// for streams with more than one value.
		/// </summary>
		public Flowable ValidateDefineMatch(Flowable matchresult,
											Environment env,
											Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable check = LookupDefineTarget(env.adjoin((Frame)matchresult), globals);
			if (check == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (check.isSingletonStream())
			{
				if (!(check == Globals.FALSE))
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return check.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
		}

		/// <summary>
		/// Reads GenerateCsharp from the extended env; a FALSE value rejects the match.
		/// </summary>
		public Flowable LookupDefineTarget(Environment env,
										   Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
		}

		/// <summary>
		/// Binds InnerType to exp only when exp is neither (AndVariant) nor (AndObject) with no
		/// arguments. Either of those two forms makes the match fail.
		/// </summary>
		public Flowable BindDefineOperand(Sexp exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(MatchDefineOperand(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerType, exp));
			return cframe;
		}

		/// <summary>
		/// Yields frames when exp is (AndVariant) or, through label 17, (AndObject).
		/// BindDefineOperand uses it as a negative test.
		/// </summary>
		public Flowable MatchDefineOperand(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchDefineTarget(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 17, new object[] { exp, lframe, env, globals }));
		}

		public Flowable MatchDefineArg(Sexp exp,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			return MatchDefineArgs(exp, cframe, env, globals);
		}

		public Flowable MatchDefineArgs(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndObject)) != null)
			{
				return CheckDefineArgsEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only the form with no arguments counts as a match.
		/// </summary>
		public Flowable CheckDefineArgsEmpty(Compound exp,
											 Frame cframe,
											 Environment env,
											 Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDefineTarget(Sexp exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndVariant)) != null)
			{
				return CheckDefineTargetEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckDefineTargetEmpty(Compound exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (AndArray ...) and hands its arguments to MatchDefineRest.
		/// </summary>
		public Flowable MatchDefineFunctor(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArray)) != null)
			{
				return MatchDefineRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument becomes InnerType under the same negative test and GenerateCsharp
		/// check, and label 16 binds Rest to the others. An (AndArray) with no arguments fails.
		/// </summary>
		public Flowable MatchDefineRest(Compound exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = ValidateDefineResult(BindDefineElement(exp.car, cframe, env, globals), env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindDefineSegment(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			return BindDefineSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Rest covers everything after the first argument and may be empty.
		/// </summary>
		public Flowable BindDefineSegmentBody(Compound exp,
											  Compound iseg,
											  Frame cframe,
											  Environment env,
											  Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same as ValidateDefineMatch, using LookupDefineSource as the check and label 15 for
		/// streams with more than one value.
		/// </summary>
		public Flowable ValidateDefineResult(Flowable matchresult,
											 Environment env,
											 Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable check = LookupDefineSource(env.adjoin((Frame)matchresult), globals);
			if (check == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (check.isSingletonStream())
			{
				if (!(check == Globals.FALSE))
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return check.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
		}

		public Flowable LookupDefineSource(Environment env,
										   Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
		}

		/// <summary>
		/// Same negative test as BindDefineOperand, applied to the first argument of an AndArray
		/// type.
		/// </summary>
		public Flowable BindDefineElement(Sexp exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(MatchDefineElement(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerType, exp));
			return cframe;
		}

		/// <summary>
		/// Like MatchDefineOperand, with label 14 for the (AndObject) branch.
		/// </summary>
		public Flowable MatchDefineElement(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = MatchDefineElementTarget(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 14, new object[] { exp, lframe, env, globals }));
		}

		public Flowable MatchDefineElementHead(Sexp exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			return MatchDefineElementFunctor(exp, cframe, env, globals);
		}

		public Flowable MatchDefineElementFunctor(Sexp exp,
												  Frame cframe,
												  Environment env,
												  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndObject)) != null)
			{
				return CheckDefineElementEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckDefineElementEmpty(Compound exp,
												Frame cframe,
												Environment env,
												Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDefineElementTarget(Sexp exp,
												 Frame cframe,
												 Environment env,
												 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndVariant)) != null)
			{
				return CheckDefineElementTargetEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckDefineElementTargetEmpty(Compound exp,
													  Frame cframe,
													  Environment env,
													  Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Pattern for rule 1: exactly two arguments. Mods comes first with no test, and the second
		/// must be a SegmentAtom whose items are searched for an array Def. Fewer or more arguments
		/// fail.
		/// </summary>
		public Flowable ApplyLetForm(Compound exp,
									 Environment env,
									 Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.SymbolMods, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return MatchLetBody(exp.car, frame, env, globals);
		}

		/// <summary>
		/// The second argument must be a SegmentAtom; its items are matched, not the atom itself.
		/// </summary>
		public Flowable MatchLetBody(Sexp exp,
									 Frame cframe,
									 Environment env,
									 Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchLetSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLetSegment(Compound exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			return BindLetSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the segment for the first item that matches the Def pattern. S1 is bound to a
		/// SegmentAtom running from iseg up to exp; it starts empty, and setEnd moves its end
		/// forward as exp advances. When a position matches, label 12 stays pending as a promise
		/// that restarts the search one item later from lframe, so later Defs are reached on
		/// backtracking. For example, in (a (Def ...) b) the match at the second item has S1
		/// covering (a) and S2 covering (b).
		/// </summary>
		public Flowable BindLetSegment(Compound exp,
									   Compound iseg,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			Frame lframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, segment));
			while (!(exp == Compound.nil))
			{
				if (!((result = MatchLetBindingList(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, lframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At the end of the list MatchLetBindingList receives nil and fails, so a segment with
			// no matching item gives the empty stream.
			return MatchLetBindingList(exp, cframe, env, globals);
		}

		/// <summary>
		/// The item at the front must match the Def pattern; label 11 then binds S2 to the items
		/// after it.
		/// </summary>
		public Flowable MatchLetBindingList(Compound exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchLetBinding(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLetBindings(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			return BindLetRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindLetRemainder(Compound exp,
										 Compound iseg,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches (Def name value modifiers...).
		/// </summary>
		public Flowable MatchLetBinding(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDefKeyword)) != null)
			{
				return MatchLetBindingTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name to the first Def argument and needs a second, which must be the Array form;
		/// label 10 then checks that every remaining argument is a modifier. A Def with fewer than
		/// two arguments fails.
		/// </summary>
		public Flowable MatchLetBindingTail(Compound exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable matched = MatchLetValue(exp.car, cframe, env, globals);
			return matched.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindLetModifiers(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			return BindLetSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks each remaining Def argument with CheckLetTypeMismatch and binds Modifs to the run
		/// that was checked. The first argument that is not an RModifier type ends the loop and
		/// fails in CheckLetTail, because the list is not yet used up. An empty list passes at
		/// once. When a check returns several frames, label 9 resumes the loop for each of them.
		/// </summary>
		public Flowable BindLetSegmentList(Compound exp,
										   Compound iseg,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			Flowable result = null;
			Frame lframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolModifs, segment));
			while (!(exp == Compound.nil))
			{
				if ((result = CheckLetTypeMismatch(exp.car, lframe, env, globals)) == KStream.theEmptyStream)
				{
					return CheckLetTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					lframe = (Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			return CheckLetTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts exp when AMHelper.isType reports it as an RModifier; the frame is not changed.
		/// </summary>
		public Flowable CheckLetTypeMismatch(Sexp exp,
											 Frame cframe,
											 Environment env,
											 Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.SymbolRModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable CheckLetTail(Compound exp,
									 Frame cframe,
									 Environment env,
									 Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (Array dims innerTypeOpt...). The first argument must be the Dimensions form,
		/// and label 8 binds InnerTypeOpt to the rest.
		/// </summary>
		public Flowable MatchLetValue(Sexp exp,
									  Frame cframe,
									  Environment env,
									  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolArrayKeyword)) != null)
			{
				return MatchLetValueTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLetValueTail(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchLetExpression(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLetValues(Compound exp,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			return BindLetBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// InnerTypeOpt is empty when the Array form holds only its dimensions.
		/// </summary>
		public Flowable BindLetBody(Compound exp,
									Compound iseg,
									Frame cframe,
									Environment env,
									Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerTypeOpt, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches (Dimensions ...) and searches its items for a range.
		/// </summary>
		public Flowable MatchLetExpression(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDimensionsKeyword)) != null)
			{
				return MatchLetExpressionTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchLetExpressionTail(Compound exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			return BindLetDefinition(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same search scheme as BindLetSegment, over the Dimensions items. Dims1 is bound to the
		/// items before the first (VbPlusTo lower upper), Dims2 (through label 6) to the items
		/// after it, and label 7 retries from the next item on backtracking. For example,
		/// (Dimensions d (VbPlusTo 1 n) e) gives Dims1 (d), LowerBound 1, UpperBound n and Dims2
		/// (e). Without a VbPlusTo item the match fails.
		/// </summary>
		public Flowable BindLetDefinition(Compound exp,
										  Compound iseg,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			Frame lframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDims1, segment));
			while (!(exp == Compound.nil))
			{
				if (!((result = MatchLetDefinitionTail(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, lframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchLetDefinitionTail(exp, cframe, env, globals);
		}

		public Flowable MatchLetDefinitionTail(Compound exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchLetDefinitionHead(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindLetDefinitionSegment(Compound exp,
												 Frame cframe,
												 Environment env,
												 Globals globals)
		{
			return BindLetDefinitionSegmentBody(exp, exp, cframe, env, globals);
		}

		public Flowable BindLetDefinitionSegmentBody(Compound exp,
													 Compound iseg,
													 Frame cframe,
													 Environment env,
													 Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolDims2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchLetDefinitionHead(Sexp exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPlusTo)) != null)
			{
				return CheckLetDefinitionTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two arguments, bound to LowerBound and UpperBound in that order; any other
		/// count fails.
		/// </summary>
		public Flowable CheckLetDefinitionTail(Compound exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolLowerBound, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolUpperBound, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Template of rule 1. It first defines three variables in env, calling forceAllSolutions
		/// on each, and each later one reads the earlier ones. InnerType is GetInnerArrayType
		/// applied to (AndId Name) and the InnerTypeOpt items. DeclarationType is (Array
		/// (Dimensions) InnerType), whose Dimensions form has no items. The Dimensions variable is
		/// a Segment of the Dims1 items, then (VbPlusTo LowerBound UpperBound), then the Dims2
		/// items.
		/// </summary>
		public Flowable DefineMatcherVariables(Environment env,
											   Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.SymbolInnerType,
				env.lookupVariable(SymbolCatalog.SymbolGetInnerArrayType).apply(
					env.lookupVariable(SymbolCatalog.SymbolAndId).apply(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(Compound.nil), null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerTypeOpt).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SymbolDeclarationType,
				env.lookupVariable(SymbolCatalog.SymbolArrayKeyword).apply(
					env.lookupVariable(SymbolCatalog.SymbolDimensionsKeyword).apply(Compound.nil, null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SymbolDimensions,
				env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
					env.lookupVariable(SymbolCatalog.SymbolDims1).crossAppend(
						env.lookupVariable(SymbolCatalog.SymbolVbPlusTo).apply(env.lookupVariable(SymbolCatalog.SymbolLowerBound).crossCons(env.lookupVariable(SymbolCatalog.SymbolUpperBound).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.SymbolDims2).crossAppend(Compound.nil))), null, globals))).forceAllSolutions();
			// Returns a Seq of three DefLists that share Mods: the S1 items, then a single (Def
			// Name DeclarationType newArray), where newArray is GetNewArrayExpression applied to
			// FALSE, InnerType and the Dimensions variable, and then the S2 items.
			return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolMods)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolMods)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
						env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolName)
							.crossCons(env.lookupVariable(SymbolCatalog.SymbolDeclarationType)
							.crossCons(env.lookupVariable(SymbolCatalog.SymbolGetNewArrayExpression).apply(Globals.FALSE
								.crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType)
								.crossCons(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossCons(Compound.nil))), null, globals)
							.crossCons(Compound.nil))), null, globals)
						.crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolMods)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals)
				.crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Pattern for rule 0: exactly two arguments. Modifiers comes first with no test, and the
		/// second is a SegmentAtom whose items are searched, as in ApplyLetForm, for a Seq or
		/// Assign form.
		/// </summary>
		public Flowable ApplyQuoteForm(Compound exp,
									   Environment env,
									   Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.SymbolModifiers, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentElement(exp.car, frame, env, globals);
		}

		public Flowable MatchSegmentElement(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentBody(Compound exp,
										 Frame cframe,
										 Environment env,
										 Globals globals)
		{
			return BindSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as BindLetSegment: S1 is bound to the items before the first match, and label
		/// 4 retries from the next item. A segment with no Seq or Assign item fails.
		/// </summary>
		public Flowable BindSegmentList(Compound exp,
										Compound iseg,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			Frame lframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, segment));
			while (!(exp == Compound.nil))
			{
				if (!((result = MatchSegmentItems(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, lframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSegmentItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// The front item must pass MatchSuffixElement; label 3 then binds S2 to the items after
		/// it.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchSuffixElement(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentSuffix(Compound exp,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			return BindSegmentSuffixBody(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentSuffixBody(Compound exp,
											  Compound iseg,
											  Frame cframe,
											  Environment env,
											  Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Checks the item's shape, then label 2 binds Expression to the whole item, not to its
		/// parts.
		/// </summary>
		public Flowable MatchSuffixElement(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			Flowable matched = MatchSuffixExpression(exp, cframe, env, globals);
			return matched.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		}

		public Flowable BindSuffixFrame(Sexp exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpression, exp));
			return cframe;
		}

		/// <summary>
		/// Continues only when WfeHelper.wfeCheckExpression returns something other than null,
		/// which is then used as a Compound; otherwise the match fails.
		/// </summary>
		public Flowable MatchSuffixExpression(Sexp exp,
											  Frame cframe,
											  Environment env,
											  Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSuffixList((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must be the Seq or Assign keyword; label 1 binds S to the rest of the item.
		/// </summary>
		public Flowable MatchSuffixList(Compound exp,
										Frame cframe,
										Environment env,
										Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchSuffixHeadElement(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSuffixList(Compound exp,
									   Frame cframe,
									   Environment env,
									   Globals globals)
		{
			return BindSuffixSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSuffixSegment(Compound exp,
										  Compound iseg,
										  Frame cframe,
										  Environment env,
										  Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolS, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Tries the Seq keyword first, then, through label 0, the Assign keyword.
		/// </summary>
		public Flowable MatchSuffixHeadElement(Sexp exp,
											   Frame cframe,
											   Environment env,
											   Globals globals)
		{
			Frame lframe = cframe;
			Flowable forzaVariable = null;
			forzaVariable = CheckDefineLiteral(exp, cframe, env, globals);
			return forzaVariable.interleave(new GenericPromise(this, 0, new object[] { exp, lframe, env, globals }));
		}

		/// <summary>
		/// Accepts the Assign keyword either bare or as a typed expression whose inner expression
		/// is that keyword.
		/// </summary>
		public Flowable CheckSymbolLiteral(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolAssignKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolAssignKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Same test, for the Seq keyword.
		/// </summary>
		public Flowable CheckDefineLiteral(Sexp exp,
										   Frame cframe,
										   Environment env,
										   Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolSeqKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolSeqKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Template of rule 0: returns (Seq (DefList Modifiers (Segment S1...)) Expression (DefList
		/// Modifiers (Segment S2...))). The matched item thus moves out to sit between two DefLists
		/// that keep the Modifiers. For example, items (a (Seq x) b) give a DefList over a, then
		/// (Seq x), then a DefList over b.
		/// </summary>
		public Flowable ApplyPairForm(Environment env,
									  Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolModifiers)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.SymbolExpression)
				.crossCons(env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolModifiers)
					.crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(Compound.nil), null, globals)
					.crossCons(Compound.nil)), null, globals)
				.crossCons(Compound.nil))), null, globals);
		}

		#endregion

		/// <summary>
		/// Single dispatcher for every continuation this closure creates. The label picks the
		/// method, and state holds the arguments saved when the GenericInternalFunction or
		/// GenericPromise was built. For flatmap labels arg is the next item of the stream, usually
		/// a frame. The promise labels (29, 27, 20, 19, 17, 14, 12, 7, 4, 0) do not read arg and
		/// use the saved frame instead. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label,
										object[] state,
										Sexp arg)
		{
			Flowable res = null;
			Flowable guard;
			switch (label)
			{
				case 33:
					// Labels 33, 23, 13 and 5 store the adjoined environment in the static
					// InternalFunction.addjoinresult before running a template, so that field
					// holds the environment of the latest such call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = BuildCombinedResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 32:
					res = BindFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 31:
					// Label 31 is the rule 3 guard, filtered like ValidateMatchResult: an empty
					// stream or a single FALSE drops the frame, any other single value returns it,
					// and a longer stream goes through label 30.
					guard = EvaluateGuarded(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if (guard == KStream.theEmptyStream)
					{
						res = KStream.theEmptyStream;
					}
					else if (guard.isSingletonStream())
					{
						if (!(guard == Globals.FALSE))
						{
							return arg;
						}
						res = KStream.theEmptyStream;
					}
					else
					{
						return guard.flatmap(new GenericInternalFunction(this, 30, new object[] { arg }));
					}
					break;
				case 30:
					// Labels 30, 21, 18 and 15 each turn one guard value into the saved frame, or
					// into nothing when the value is FALSE.
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					res = (Flowable)state[0];
					break;
				case 29:
					res = MatchExpressionArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 28:
					// Resumes ExpandSegments for one of several frames, with the list already
					// moved past the current element.
					res = ExpandSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 27:
					res = MatchWrappedExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 26:
					res = BindSegmentCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 25:
					res = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					res = BindSegmentRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = ApplyDefineForm(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 22:
					res = ExpandSegmentBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					res = (Flowable)state[0];
					break;
				case 20:
					res = MatchWithArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					res = MatchDefineHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 18:
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					res = (Flowable)state[0];
					break;
				case 17:
					res = MatchDefineArg((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 16:
					res = BindDefineSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					res = (Flowable)state[0];
					break;
				case 14:
					res = MatchDefineElementHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = DefineMatcherVariables(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					// Labels 12, 7 and 4 resume a segment search one item past the position that
					// matched, starting from the frame held before that search began.
					res = BindLetSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					res = MatchLetBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					res = BindLetModifiers((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					res = BindLetSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					res = MatchLetValues((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					res = BindLetDefinition(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					res = BindLetDefinitionSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = ApplyPairForm(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					res = BindSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					res = BindSegmentSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					res = BindSuffixFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					res = BindSuffixList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					res = CheckSymbolLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return res;
		}

		#region kernel closures

		/// <summary>
		/// Matcher entry handed to the Sch argument matcher by MatchExpressionArgs. It accepts
		/// (AndTo first second) with exactly two arguments, where first is neither ZeroAtom nor
		/// OneAtom, and it returns cframe without adding bindings.
		/// </summary>
		[System.Serializable]
		public class DefineFormMatcher : SchMatcherFunc
		{
			Environment env = null;
			public DefineFormMatcher(Environment e)
			{
				env = e;
			}

			#region constant structure functions

			public Flowable CheckDefineLiteralMatch(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (!(exp.equalp(AtomLiterals.OneAtom)))
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			public Flowable CheckDefineSymbol(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (!(exp.equalp(AtomLiterals.ZeroAtom)))
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			#endregion

			#region Kernel rule calls

			/// <summary>
			/// Yields frames when the item equals ZeroAtom or, through label 0, OneAtom;
			/// CheckDefineShape treats that result as a rejection.
			/// </summary>
			public Flowable MatchDefineFirst(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				Frame lframe=cframe;
				Flowable forzaVariable = null;
				forzaVariable = CheckDefineSymbol(exp,cframe,env,globals);
				return forzaVariable.interleave(new GenericPromise(this, 0, new object[] { exp, lframe, env, globals }));
			}

			/// <summary>
			/// The length must be exactly 2; only the first item is tested, and the second can be
			/// anything.
			/// </summary>
			public Flowable CheckDefineShape(Compound exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (MatchDefineFirst(exp.car, cframe, env, globals) == KStream.theEmptyStream)
					{
						return cframe;
					}
				}
				return KStream.theEmptyStream;
			}

			#endregion

			#region Kernel rule functions

			public Flowable MatchDefineForm(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndTo)) != null)
				{
					return CheckDefineShape(((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}

			#endregion

			public override Flowable call(int label,
											object[] state,
											Sexp arg)
			{
				Flowable res = null;
				switch (label)
				{
					case 0:
						res = CheckDefineLiteralMatch((Sexp)state[0],
										(Frame)state[1],
										(Environment)state[2],
										(Globals)state[3]);
						break;
				}
				return res;
			}
			public override Flowable match(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
			{
				return MatchDefineForm(exp,
								cframe,
								env,
								globals);
			}
		}

		/// <summary>
		/// Same test as DefineFormMatcher, used by MatchWithArgs: (AndTo first second) where first
		/// is neither ZeroAtom nor OneAtom.
		/// </summary>
		[System.Serializable]
		public class LetFormMatcher : SchMatcherFunc
		{
			Environment env = null;
			public LetFormMatcher(Environment e)
			{
				env = e;
			}

			#region constant structure functions

			public Flowable CheckLetLiteralMatch(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (!(exp.equalp(AtomLiterals.OneAtom)))
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			public Flowable CheckLetSymbol(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (!(exp.equalp(AtomLiterals.ZeroAtom)))
				{
					return KStream.theEmptyStream;
				}
				else
					return cframe;
			}

			#endregion

			#region Kernel rule calls

			public Flowable MatchLetFirst(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				Frame lframe=cframe;
				Flowable forzaVariable = null;
				forzaVariable = CheckLetSymbol(exp,cframe,env,globals);
				return forzaVariable.interleave(new GenericPromise(this, 0, new object[] { exp, lframe, env, globals }));
			}

			/// <summary>
			/// Exactly two arguments; a first item equal to ZeroAtom or OneAtom makes the
			/// interleaved stream non-empty and so rejects the form.
			/// </summary>
			public Flowable CheckLetShape(Compound exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (MatchLetFirst(exp.car, cframe, env, globals) == KStream.theEmptyStream)
					{
						return cframe;
					}
				}
				return KStream.theEmptyStream;
			}

			#endregion

			#region Kernel rule functions

			public Flowable MatchLetForm(Sexp exp,
									Frame cframe,
									Environment env,
									Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndTo)) != null)
				{
					return CheckLetShape(((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}

			#endregion

			public override Flowable call(int label,
											object[] state,
											Sexp arg)
			{
				Flowable res = null;
				switch (label)
				{
					case 0:
						res = CheckLetLiteralMatch((Sexp)state[0],
										(Frame)state[1],
										(Environment)state[2],
										(Globals)state[3]);
						break;
				}
				return res;
			}
			public override Flowable match(Sexp exp,
											Frame cframe,
											Environment env,
											Globals globals)
			{
				return MatchLetForm(exp,
								cframe,
								env,
								globals);
			}
		}

		#endregion
	}
}

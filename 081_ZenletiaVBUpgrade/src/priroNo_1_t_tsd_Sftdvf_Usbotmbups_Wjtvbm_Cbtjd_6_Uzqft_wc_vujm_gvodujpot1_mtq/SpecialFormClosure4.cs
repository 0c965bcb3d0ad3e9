/*
 * Runs four pattern-matching rules over a one-element argument list, with `closureid` choosing the
 * rule. Rule 0 returns TRUE for an id reference that passes `IsAFunctionOrPropWithArgs` or
 * `IsARealProperty`. Rule 1 returns TRUE for a compound headed by `AmpersandCall` or
 * `AmpersandNew`. Rule 2 returns FALSE for an `AmpersandCall` form whose functor type fits one of
 * three shapes, and rule 3 returns FALSE when the argument's complete name equals `ClipboardName`.
 * Each rule builds binding frames and extends the closure's environment with them, where
 * `theEmptyStream` means no match. Deferred steps re-enter through `call` by integer label,
 * carrying what they need in a state array.
 */
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// One closure type serves four rule bodies, which `apply` picks by `closureid`. A successful
	/// match yields a `Frame`, and `KStream.theEmptyStream` means no match; every empty-stream and
	/// FALSE/TRUE test uses reference identity (`(object)` casts), so only those exact singleton
	/// objects count.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure4: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the rule body in `apply`: 0 for the sequence rule, 1 for the body rule, 2 for
		/// the clauses rule and 3 for the head rule; only these four values have a case there.
		/// `getcopy` passes it unchanged to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The `globals` parameter is not stored. The environment goes to the base `ClosureAtom`,
		/// and `apply` and `call` later read it as `env` when extending frames.
		/// </summary>
		public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		  {
			  closureid = cid;
		  }
		
		/// <summary>
		/// Rule 3 entry: matches only an argument list of exactly one element, binds it to `F`,
		/// then keeps the frame only if its complete name is `ClipboardName`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition reads as "`exp` is not nil and `exp.cdr` is nil". For example, `(x)`
			// passes, while `()` and `(x y)` both give the empty stream.
			if(!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// `BindArgument` always returns a frame here, never the empty stream, so the guard
				// at the top of `ReduceRest` only matters for other callers.
				return ReduceRest(BindArgument(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Takes a candidate frame, runs the test in the environment extended with it, and returns
		/// that same frame on success or `theEmptyStream` on failure or when no frame was given.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceRest(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = null;
			bool test = !((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!test)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = null;
			// Adjoining the frame is what makes `F` visible to `EvaluateTest`'s `lookupVariable`.
			// Without this step the lookup would not see the bound argument.
			result = ContinueWithEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			test = !((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!test)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A singleton result is compared directly against FALSE. A longer stream is
				// filtered lazily per element through label 13 instead.
				test = !result.isSingletonStream();
				if(!test)
				{
					test = (object) result == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if(!test)
					{
						// On success the result is the match frame itself, not TRUE. `apply` needs
						// that frame so it can adjoin it before producing the rule's value.
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// Label 13 maps each non-FALSE element to `matchresult` and each FALSE element
					// to the empty stream. So the frame appears once per truthy test result.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{matchresult}));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Indirection to the test step; it receives the already-extended environment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateTest(env, globals);
		}
		
		/// <summary>
		/// Builds a frame with a single binding of `F` to the argument expression. The cast treats
		/// the `Sexp` as a `Flowable`, and `addBinding` returns the frame that `cframe` is then set
		/// to.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.F, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Resolves `F` to its complete name through the function obtained from `GetCompleteName`
		/// and the `SymbolTable` variable. Returns TRUE when that name equals `ClipboardName` and
		/// FALSE otherwise, so the result is always a boolean and never a frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `crossCons(Compound.nil)` wraps the value of `F` into a one-element argument list.
			// `getHead()` keeps only the first result of the call, so any further results are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exe = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.F).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// `MatchSymbol` is only used here as a yes/no test. The frame it returns is not passed
			// on.
			if(!((object) (runResult = MatchSymbol(exe, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				runResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Matches with `equalp` against `KnownNameAtoms.ClipboardName`. On a match it returns the
		/// unchanged `cframe`, and otherwise `theEmptyStream`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(expr.equalp(KnownNameAtoms.ClipboardName)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Rule 3's value: `env` is ignored, and the result is always FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Rule 2 entry: it has the same one-element guard as `ReduceHead`. It builds frames
		/// binding `Rest` and `TheCall` from the argument and keeps those whose functor type fits
		/// one of three shapes (via label 11).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// Label 11 receives each frame from `ProcessClause` and keeps it only if
				// `FinishClause` does not return FALSE in the extended environment.
				return ProcessClause(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Indirection to `FinishClause`, which needs `TheCall` bound in `env`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return FinishClause(env, globals);
		}
		
		/// <summary>
		/// Forwards to `ReduceExpression`, starting from an empty frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ReduceExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Applies the function built from `GetFunctorType` and the value of `TheCall` with no
		/// arguments, and takes the first result as the type to test. Returns TRUE if any of the
		/// three shapes in `InterleaveClause` matches, FALSE otherwise.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exe = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetFunctorType, env.lookupVariable(SymbolAtoms.TheCall)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The frames produced by `InterleaveClause` are discarded; only whether the stream is
			// the empty stream decides the boolean.
			if(!((object) (runResult = InterleaveClause(exe, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				runResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries three shapes in order, joined with `interleave`: `AmpersandType`, then
		/// `AmpersandArray` (label 9), then `AmpersandArrayInconsistentDimensions` (label 8).
		/// `_cframe` is saved before the first attempt so that each deferred alternative starts
		/// from the same incoming frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = ResolveNamedFunctor(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{exp, _cframe, env, globals}));
		}
		
		/// <summary>
		/// Third alternative of `InterleaveClause`, reached through label 8.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second alternative of `InterleaveClause`, reached through label 9.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveInnerFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// `wfeFunctorCheckExpression` returns null unless `exp` has the given functor. On a match,
		/// the tail after the functor must hold exactly one element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandArrayInconsistentDimensions)) != null)
			{
				return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Despite the name, the test passes when the list has exactly one element. For example,
		/// `(d)` returns `cframe`, while `()` and `(d e)` return the empty stream. No binding is
		/// added.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches an `AmpersandArray` form and binds `A1` to everything after the functor.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveInnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandArray)) != null)
			{
				return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the same list as both the segment and its start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds `A1` to a `SegmentAtom` running from `exp` to the end of the list
			// (`Compound.nil`). So a tail of any length, including empty, matches.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.A1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches an `AmpersandType` form and hands its tail to `BindSecondArgument`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNamedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandType)) != null)
			{
				return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a tail of exactly two elements whose first element equals `ControlArrayMarker`,
		/// and binds `AType` to the second. For example, `(ControlArrayMarker T)` yields a frame
		/// with `AType` = `T`, while `(Other T)` or a three-element list yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool test = !(exp.Length() == 2);
			if(!test)
			{
				test = exp.car.equalp(KnownNameAtoms.ControlArrayMarker);
				if(!test)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Steps past the marker so that `exp.car` is the second element. The later
					// `exp = exp.cdr` only advances the local variable and changes no result.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.AType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First runs the `AmpersandCall` functor match. Then label 7 binds `TheCall` to the
		/// original `exp`, which is unchanged here because `ResolveDefineFunctor` reassigns only
		/// its own parameter.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = ResolveDefineFunctor(exp, cframe, env, globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Adds `TheCall` to a frame that already holds `Rest`, so `FinishClause` can look it up
		/// after label 11 adjoins the frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TheCall, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches an `AmpersandCall` form. The functor is stripped and the arguments go to
		/// `BindDefineTail`.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefineFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCall)) != null)
			{
				return BindDefineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the same list as both the segment and its start.
			return BindDefineSegment(exp, exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds `Rest` to all arguments of the call as a segment; zero arguments also match.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FalseResultOther(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 2's value: `env` is ignored, and the result is always FALSE.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Rule 1 entry: has the same one-element guard, then requires the argument to be a
		/// compound whose head is `AmpersandCall` or `AmpersandNew`. `Rest` is bound to the
		/// remaining elements.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return ReduceCheckedExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `wfeCheckExpression` returns null when the argument does not pass its check. Only a
			// non-null result is cast to `Compound` and reduced further.
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ReduceArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty compound (nil) cannot match, because a head element is required.
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 5 binds the tail `exp.cdr` as `Rest` into each frame produced by matching
				// the head.
				return ReduceFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the same list as both the segment and its start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `Rest` gets the whole tail as a segment. For example, for `(AmpersandCall a b)` it
			// holds `a b`.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tries `AmpersandCall` first and `AmpersandNew` (label 4) as the deferred alternative.
		/// `_cframe` keeps the incoming frame for that alternative.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchDefineForm(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, _cframe, env, globals}));
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts the bare symbol or a typed expression whose inner expression is
			// `AmpersandNew`.
			if(!(exp.equalp(SymbolAtoms.AmpersandNew) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandNew))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts the bare symbol or a typed expression whose inner expression is
			// `AmpersandCall`.
			if(!(exp.equalp(SymbolAtoms.AmpersandCall) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandCall))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 1's value: `env` is ignored, and the result is always TRUE.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Rule 0 entry: has the same one-element guard. It binds `Reference` when the argument is
		/// of type `VbIdReference`, then keeps the frame only if the property test in
		/// `ReduceAlternative` is not FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return ReduceSequenceTail(BindConditionFrame(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filtering scheme as `ReduceRest`: with no frame the result is empty, a singleton
		/// FALSE gives the empty stream, another singleton gives `matchresult`, and a longer stream
		/// is filtered per element through label 2.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSequenceTail(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = null;
			bool test = !((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!test)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = null;
			result = ReduceAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			test = !((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!test)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				test = !result.isSingletonStream();
				if(!test)
				{
					test = (object) result == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if(!test)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{matchresult}));
				}
			}
			return result;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the value of `IsAFunctionOrPropWithArgs` on a one-element list holding
			// `Reference`. Label 1 then combines each result with the fallback test in
			// `ReduceConditionTest`.
			return env.lookupVariable(SymbolAtoms.IsAFunctionOrPropWithArgs).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the type check fails, no frame is built and the empty stream tells
			// `ReduceSequenceTail` to stop.
			if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbIdReference, exp, env, globals))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Works as an "or" of two tests. A non-FALSE constant from the first test is returned as
		/// is, and FALSE triggers the second test. A symbolic (non-constant) value throws
		/// `UnknownErrorException` instead of being treated as false.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool test = !arg.symbolicP();
			if(!test)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			test = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(!test)
			{
				// Second test: gets the complete name of `Reference` through the `SymbolTable`
				// function and passes it to `IsARealProperty`. Each result goes to
				// `EvaluateConditionConstant` through label 0.
				return env.lookupVariable(SymbolAtoms.IsARealProperty).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Final check on the second test's result: symbolic values throw, FALSE stays FALSE, and
		/// any other constant is passed through unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool test = !arg.symbolicP();
			if(!test)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			test = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(!test)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrueResultEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rule 0's value: `env` is ignored, and the result is always TRUE.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Continuation dispatcher for the `GenericInternalFunction` and `GenericPromise` objects
		/// created in this class. `label` picks the step, `state` holds the values captured when it
		/// was created, and `arg` is the stream element (used by the flatmap labels).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				
				case 14: 
					// Labels 14, 12, 6 and 3 run per frame when `apply` was called with
					// `Callxoperator`. They adjoin the frame to the closure's own `env` through
					// the static scratch field `InternalFunction.addjoinresult`, which is shared
					// by every caller. `state[0]` is `globals`.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = FalseResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 13: 
					// Label 13 filters for `ReduceRest`: `state[0]` is the match frame, which is
					// kept when the test result `arg` is not FALSE.
					if(!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 12: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = FalseResultOther(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 11: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result290633864 = null;
					// Label 11: `state` holds the environment and globals. `arg` is a frame
					// binding `Rest` and `TheCall`, and the frame itself is returned when the
					// functor-type test is not FALSE.
					result290633864 = ContinueClauses(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if(!((object) result290633864 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(result290633864.isSingletonStream())
						{
							if(!((object) result290633864 == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								return arg;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							// For a non-singleton test result, label 10 re-emits this frame once
							// per non-FALSE element.
							result = result290633864.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{arg}));
						}
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 10: 
					// Label 10: `state[0]` is the frame captured in label 11.
					if(!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 9: 
					// Label 9 runs the `AmpersandArray` alternative, then defers the third
					// alternative (label 8) with the same four state values: expression, frame,
					// environment and globals.
					result = InterleaveExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 8: 
					result = ResolveExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 7: 
					// Label 7: `arg` is the frame from the `AmpersandCall` match, and `state[0]`
					// is the whole call expression bound as `TheCall`.
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = TrueResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 5: 
					// Label 5: `arg` is the frame from the head match, and `state[0]` is the tail
					// to bind as `Rest`.
					result = BindRestBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 4: 
					// Label 4: deferred `AmpersandNew` alternative for the head element.
					result = MatchQuoteForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 3: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = TrueResultEnv(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 2: 
					// Label 2 filters for `ReduceSequenceTail`, keeping `state[0]`, the match
					// frame, when `arg` is not FALSE.
					if(!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					// Label 1: `arg` is one result of `IsAFunctionOrPropWithArgs`.
					result = ReduceConditionTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 0: 
					// Label 0: `arg` is one result of `IsARealProperty`.
					result = EvaluateConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Runs the rule chosen by `closureid` on `args`. `exp` selects the output mode: with
		/// `Callxoperator` every match frame yields one value; otherwise only the first frame is
		/// used and the rule value is returned directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1297262874 = null;
			switch(closureid)
			{
				
				case 3: 
					result1297262874 = ReduceHead(args, env, globals);
					if(!((object) result1297262874 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The reference test against `Callxoperator` decides between evaluating
						// only the head frame and mapping over every frame through labels 14, 12,
						// 6 or 3.
						if(!((object) exp == (object) SymbolAtoms.Callxoperator))
						{
							result = FalseResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result1297262874.getHead()), globals);
						}
						else
						{
							result = result1297262874.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					result1297262874 = ReduceClauses(args, env, globals);
					if(!((object) result1297262874 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!((object) exp == (object) SymbolAtoms.Callxoperator))
						{
							result = FalseResultOther(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result1297262874.getHead()), globals);
						}
						else
						{
							result = result1297262874.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					result1297262874 = ReduceBody(args, env, globals);
					if(!((object) result1297262874 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!((object) exp == (object) SymbolAtoms.Callxoperator))
						{
							result = TrueResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result1297262874.getHead()), globals);
						}
						else
						{
							result = result1297262874.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					result1297262874 = ReduceSequence(args, env, globals);
					if(!((object) result1297262874 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!((object) exp == (object) SymbolAtoms.Callxoperator))
						{
							result = TrueResultEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result1297262874.getHead()), globals);
						}
						else
						{
							result = result1297262874.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				}
			// No match: in `Callxoperator` mode the empty stream is returned. Otherwise a
			// `SymbolAtom` in `exp` is returned unchanged, and any other `exp` throws
			// `OutOfTheLanguageException`.
			if((object) result1297262874 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((object) exp == (object) SymbolAtoms.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps `closureid` and takes the new environment. The null `globals` has no
		/// effect, because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure4(closureid, env, null);
		}
	}
}

/*
 * Groups four closure bodies in one ClosureAtom and picks one by closureid in apply: 3 extracts
 * the Value half of an Epair element, 2 looks an Id up through GetHash and builds an Epair of a
 * found flag and a value, 1 tries that lookup in LocalConstsValues and then GlobalConstsValues,
 * and 0 unwraps a ParenSymbol form and forwards its inner X to GetConstValue. Each case first
 * matches the argument list into a Frame of bindings, or theEmptyStream on mismatch, then runs its
 * body in env adjoined with that frame. The not-found argument list (FALSE CodeMinus1) built by
 * closure 2 is the exact shape IsNotFoundResult tests for, and that match drives closure 1's
 * fallback to global constants. Bodies reach GetHash, IsNull, Epair, LookForConstDeclaration,
 * GetConstValue and the constant tables by name through env rather than by direct calls, so the
 * surrounding environment is expected to bind them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[System.Serializable]
	public class ConstValueFunctions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument: a non-nil list whose cdr is nil binds its car to Element
		/// in a fresh frame, while an empty list or one with two or more items yields
		/// theEmptyStream, which apply treats as a mismatch. The frame itself is returned as the
		/// Flowable, and apply reads it back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.Equals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.Equals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Element, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Thin entry for closure 3; the Element binding it relies on comes from the frame that
		/// apply adjoined to env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalElementValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ElementValueBody(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElementValueBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Element must be an Epair with exactly two arguments; for example Epair(k, 5) binds
			// Id to k and Value to 5 in temp_frame, and the body returns 5.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_exp = env.lookupVariable(Symbols.Element).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// fail holds the match result; a non-empty result is a frame, and adjoining it makes
			// Value visible to the lookup below.
			if (!object.Equals(fail = MatchEpairPattern(tmp_exp, temp_frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead());
				return env.lookupVariable(Symbols.Value);
			}
			// Any other shape, including an Epair with one or three arguments, raises
			// OutOfTheLanguageException carrying MatchCaseMarker instead of returning an empty
			// stream.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.MatchCaseMarker);
		}
		/// <summary>
		/// Checks that exp is headed by the Epair functor; wfeFunctorCheckExpression gives null on
		/// mismatch, otherwise a Compound whose cdr is the argument list, which is passed on
		/// together with the caller's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
return MatchEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required, bound in order as Id then Value into cframe; any
			// other count fails the match with theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
				exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument matcher for closure 2: a two-item list binds Id and Declaration in a fresh
		/// frame, so (x decl) gives Id=x and Declaration=decl; other lengths yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdDeclarationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
				exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Declaration, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 2 body. Elem is GetHash applied to two arguments: the result of
		/// the_sexecuting(GetCompleteName, value of SymbolTable) applied to (Id), and Declaration.
		/// The defineVariable result is forced with forceAllSolutions so Elem is bound before the
		/// branch below reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookForConstDeclarationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Elem,env.lookupVariable(Symbols.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Declaration).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable X_tmp0_ = null;
// IsNull is applied to (Elem); any head other than FALSE counts as null and selects the not-found
// branch.
if (!object.Equals((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Elem).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()),Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// The not-found argument list (FALSE CodeMinus1) is built once and cached in
				// UpgradeSymbols.CompoundSlot19, so later calls reuse the same Compound;
				// IsNotFoundResult matches this exact shape with equalp.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound notFound = UpgradeSymbols.CompoundSlot19;
				if (notFound == null)
				{
					notFound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.CodeMinus1, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					UpgradeSymbols.CompoundSlot19 = notFound;
				}
				X_tmp0_ = env.lookupVariable(Symbols.Epair).apply(notFound,null,globals);
			}
			else
			{
				// Found case: Epair is applied to (TRUE, GetConstDeclarationValue(Elem)), so both
				// branches call Epair with a flag first and a value second.
				X_tmp0_ = env.lookupVariable(Symbols.Epair).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(Symbols.GetConstDeclarationValue).apply(env.lookupVariable(Symbols.Elem).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			return X_tmp0_;
		}
		/// <summary>
		/// Argument matcher for closure 1: exactly one item, bound to Id; nil or longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.Equals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.Equals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 1 body. Result is defined as nil, then set to LookForConstDeclaration(Id,
		/// LocalConstsValues). If IsNotFoundResult reports a miss, the lookup is repeated with
		/// GlobalConstsValues and overwrites Result; on a hit the conditional yields TRUE and
		/// leaves Result alone. Example: a local miss gives Epair(FALSE, CodeMinus1),
		/// IsNotFoundResult returns TRUE, so whatever the global lookup returns, including its own
		/// not-found form, is the answer. Each step is forced with forceAllSolutions so the
		/// assignments happen in this order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstValueBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			env.setVariable(Symbols.Result, env.lookupVariable(Symbols.LookForConstDeclaration).apply(env.lookupVariable(Symbols.Id).crossCons(env.lookupVariable(Symbols.LocalConstsValues).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			(( object.Equals(IsNotFoundResult(env, globals).getHead(),Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.Result, env.lookupVariable(Symbols.LookForConstDeclaration).apply(env.lookupVariable(Symbols.Id).crossCons(env.lookupVariable(Symbols.GlobalConstsValues).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		/// <summary>
		/// Tests the current Result: TRUE only when its head is an Epair of exactly (FALSE
		/// CodeMinus1), FALSE for any other value, including an Epair whose first item is TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotFoundResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_exp = env.lookupVariable(Symbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.Equals(fail = MatchNotFoundPattern(tmp_exp, temp_frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			fail = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Same functor check as MatchEpairPattern, but the arguments go to a matcher that compares
		/// literals instead of binding names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotFoundPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
return MatchNotFoundArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Literal matcher: the list must have length 2, with the first item equalp FALSE and the
		/// second equalp CodeMinus1. Any difference yields theEmptyStream, and a full match returns
		/// cframe unchanged because nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotFoundArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{ if ((!(exp.Length() == 2)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 if ((!(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 exp = exp.cdr;
 if ((!(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.CodeMinus1)))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 exp = exp.cdr;
 return cframe; }
		}
		
		/// <summary>
		/// Argument matcher for closure 0: the single argument must itself be a ParenSymbol form
		/// with one inner item, so a list holding Paren(y) binds X to y. The empty frame made here
		/// is handed down and filled by MatchParenInnerArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.Equals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.Equals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchParenPattern(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenSymbol)) != null)
			{
return MatchParenInnerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenInnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!object.Equals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.Equals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Forwards X to whatever GetConstValue is bound to in env, so a parenthesized name
		/// resolves the same way as the bare name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParenConstValueBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.GetConstValue).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Selects the body that apply runs; values outside 0 to 3 reach the default case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Continuation entry for the GenericInternalFunction built in apply case 0. Label 0
		/// receives each frame from the flatmapped stream, adjoins it to env and runs
		/// ParenConstValueBody with the Globals stored in state[0]; other labels return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ap = null;
			switch (label)
			{
				case 0:
				{
					// The adjoined environment is first written to the static
					// InternalFunction.addjoinresult, so that field is shared state overwritten on
					// every call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					ap = ParenConstValueBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			}
			return ap;
		}
		/// <summary>
		/// Only cid is kept; env goes to the ClosureAtom base and the globals argument is not
		/// stored, which is why getcopy can pass null.
		/// </summary>
		public ConstValueFunctions(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid, matches args with that closure's matcher and runs the body in
		/// env adjoined with the resulting frame. tmp_bind keeps the match result so the shared
		/// check after the switch can handle mismatches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null, tmp_bind = null;
			switch (closureid)
			{
				case 3:
				if (!object.Equals(tmp_bind = MatchElementArgs(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					r = EvalElementValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_bind.getHead()), globals);
				}
				else
				{
					r = null;
				}
				break;
				case 2:
				if (!object.Equals(tmp_bind = MatchIdDeclarationArgs(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					r = LookForConstDeclarationBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_bind.getHead()), globals);
				}
				else
				{
					r = null;
				}
				break;
				case 1:
				if (!object.Equals(tmp_bind = MatchIdArgs(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					r = GetConstValueBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_bind.getHead()), globals);
				}
				else
				{
					r = null;
				}
				break;
				case 0:
				if (!object.Equals(tmp_bind = MatchParenArgs(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Unless exp is CallXOperator, the body runs directly on the single frame;
					// with CallXOperator the frame stream is flatmapped through call with label 0,
					// so the body runs once for each frame the stream produces.
					if (!object.Equals(exp, Symbols.CallXOperator))
					{
						r = ParenConstValueBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp_bind.getHead()), globals);
					}
					else
					{
r = tmp_bind.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					}
				}
				else
				{
					r = null;
				}
				break;
				// For an unknown closureid tmp_bind stays null, the mismatch check below does not
				// fire, and null is returned.
				default:
				r = null;
				break;
			}
			// Shared mismatch handling: with CallXOperator the result is theEmptyStream, a
			// SymbolAtom exp is returned as is, and anything else raises OutOfTheLanguageException
			// carrying exp.
			if (object.Equals(tmp_bind, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (object.Equals(exp, Symbols.CallXOperator))
				{
					r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						r = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return r;
		}
		/// <summary>
		/// Copies the closure into newenv while keeping closureid, so the copy dispatches to the
		/// same body.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv)
		{
			return new ConstValueFunctions(closureid, newenv, null);
		}
	}
}

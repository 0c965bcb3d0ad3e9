/*
 * Defines two closure rules that rewrite grid expressions: each matches its arguments against
 * patterns, then builds new calls from functions it looks up in the environment. The first rule
 * takes one expression. A two-argument DotModifier form becomes a DotKeyword call, and an
 * AndAssignModifier form holding such a pair plus exactly one more item becomes an AssignKeyword
 * call. In that second case the assigned value comes from comparing the item with five constants.
 * Every matcher returns either a frame of bindings or the empty stream, and a successful frame is
 * adjoined to the environment before the bound names are looked up. The second rule takes exactly
 * one argument and applies a curried StandardFieldOptions call to it, and both rules build
 * constant argument lists on first use and cache them in static fields of UpgradeMappings.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.Maps;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	#region Class Definition
	#pragma warning disable
	#region SSDataWidgets_B_SSDBGrid_ScrollBars
	/// <summary>
	/// Rule closure over the environment given to the constructor; apply is its entry point, and
	/// call resumes the list matching started by MapEachForm.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_ScrollBars : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ScrollBars (Environment env): base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			// env1 comes from MUtils.mmpat given ExpressionSymbol, the arguments and the closure's
			// env; EvaluateMatch reads ExpressionSymbol from it, so that pattern must bind that
			// symbol.
			env1 = MUtils.mmpat (SymbolCatalog.ExpressionSymbol , args, env);
			return this.EvaluateMatch (env1, globals);
		}

		public Flowable EvaluateMatch (Environment env, Globals globals)
		{
			// Only the head of the bound value is matched. The pair form is tried first, then the
			// AndAssign list form, and if neither matches the result is Compound.nil rather than
			// an exception.
			Sexp v19 = env.lookupVariable (SymbolCatalog.ExpressionSymbol).getHead ();
			Flowable v20 = null;
			Frame cframe = PairFrame.nil;
			bool v21 = ((v20 = this.MatchPairBody (v19, cframe, env, globals)) == KStream.theEmptyStream);
			if (!v21)
			{
				// Adjoining the matcher's frame is what makes X and Y resolvable in the lookups
				// below.
				env = (Environment)env.adjoin (((Frame) v20.getHead ()));
				Flowable v22 = env.lookupVariable (SymbolCatalog.DotKeyword);
				// crossCons onto Compound.nil wraps X into the one-element list (X), which is
				// passed to ToResult.
				Flowable v23 = env.lookupVariable (SymbolCatalog.ToResult).apply (env.lookupVariable (SymbolCatalog.XSymbol).crossCons (((Flowable) Compound.nil)) , null , globals);
				Flowable v24 = env.lookupVariable (SymbolCatalog.IdKeyword);
				Compound v25;
				// Lazy cache: the one-element list holding m5804 is built once and stored in
				// z15805, which ApplyResult also uses, so both paths hand IdKeyword the same
				// instance.
				if (UpgradeMappings.z15805 != null)
				v25 =  UpgradeMappings.z15805;
				else  {	v25 = new Compound (((Sexp) UpgradeMappings.m5804), ((Compound) Compound.nil));
				UpgradeMappings.z15805 =  v25;}
				// Result is DotKeyword applied to the two-element list (ToResult(X),
				// IdKeyword(list)).
				return v22.apply (v23.crossCons (v24.apply (v25 , null , globals).crossCons (((Flowable) Compound.nil))) , null , globals);
			}
			else
			{
				// Reached only when the pair form failed; a success here binds X and Y from the
				// first argument and Z from the second.
				v21 = ((v20 = this.MatchListForms (v19, cframe, env, globals)) == KStream.theEmptyStream);
				if (!v21)
				{
					env = (Environment)env.adjoin (((Frame) v20.getHead ()));
					return this.ApplyResult (env, globals);
				}
				else
				{
					v20 = PairFrame.nil;
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// Expects X and Z bound by the list-form match. Value is computed from Z, defined as
		/// ValueSymbol and fully forced before use, and the result is AssignKeyword applied to
		/// (DotKeyword(ToResult(X), IdKeyword(list)), Value).
		/// </summary>
		public Flowable ApplyResult (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable (SymbolCatalog.ValueSymbol , this.MatchCases (env, globals))).forceAllSolutions ();
			Flowable v26 = env.lookupVariable (SymbolCatalog.AssignKeyword);
			Flowable v27 = env.lookupVariable (SymbolCatalog.DotKeyword);
			Flowable v28 = env.lookupVariable (SymbolCatalog.ToResult).apply (env.lookupVariable (SymbolCatalog.XSymbol).crossCons (((Flowable) Compound.nil)) , null , globals);
			Flowable v29 = env.lookupVariable (SymbolCatalog.IdKeyword);
			Compound v30;
			if (UpgradeMappings.z15805 != null)
			v30 =  UpgradeMappings.z15805;
			else  {	v30 = new Compound (((Sexp) UpgradeMappings.m5804), ((Compound) Compound.nil));
			UpgradeMappings.z15805 =  v30;}
			return v26.apply (v27.apply (v28.crossCons (v29.apply (v30 , null , globals).crossCons (((Flowable) Compound.nil))) , null , globals).crossCons (env.lookupVariable (SymbolCatalog.ValueSymbol).crossCons (((Flowable) Compound.nil))) , null , globals);
		}

		/// <summary>
		/// Maps the head of Z by trying five constant comparisons in a fixed order, each returning
		/// IdKeyword applied to its own cached one-element list; otherwise ToResult is applied to
		/// (Z).
		/// </summary>
		public Flowable MatchCases (Environment env, Globals globals)
		{
			Sexp v31 = env.lookupVariable (SymbolCatalog.ZSymbol).getHead ();
			Flowable v32 = null;
			Frame cframe0 = PairFrame.nil;
			// The constant matchers bind nothing, so each case starts from an empty frame.
			bool v33 = ((v32 = this.MatchStartSymbol (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
			if (!v33)
			{
				env = (Environment)env.adjoin (((Frame) v32.getHead ()));
				Flowable v34 = env.lookupVariable (SymbolCatalog.IdKeyword);
				Compound v35;
				if (UpgradeMappings.z15815 != null)
				v35 =  UpgradeMappings.z15815;
				else  {	v35 = new Compound (((Sexp) UpgradeMappings.m832), ((Compound) Compound.nil));
				UpgradeMappings.z15815 =  v35;}
				return v34.apply (v35 , null , globals);
			}
			else
			{
				v33 = ((v32 = this.MatchArrowSymbol (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
				if (!v33)
				{
					env = (Environment)env.adjoin (((Frame) v32.getHead ()));
					Flowable v36 = env.lookupVariable (SymbolCatalog.IdKeyword);
					Compound v37;
					if (UpgradeMappings.z15817 != null)
					v37 =  UpgradeMappings.z15817;
					else  {	v37 = new Compound (((Sexp) UpgradeMappings.z1835), ((Compound) Compound.nil));
					UpgradeMappings.z15817 =  v37;}
					return v36.apply (v37 , null , globals);
				}
				else
				{
					v33 = ((v32 = this.MatchCloseSymbol (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
					if (!v33)
					{
						env = (Environment)env.adjoin (((Frame) v32.getHead ()));
						Flowable v38 = env.lookupVariable (SymbolCatalog.IdKeyword);
						Compound v39;
						if (UpgradeMappings.z15819 != null)
						v39 =  UpgradeMappings.z15819;
						else  {	v39 = new Compound (((Sexp) UpgradeMappings.m838), ((Compound) Compound.nil));
						UpgradeMappings.z15819 =  v39;}
						return v38.apply (v39 , null , globals);
					}
					else
					{
						v33 = ((v32 = this.MatchOpenSymbol (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
						if (!v33)
						{
							env = (Environment)env.adjoin (((Frame) v32.getHead ()));
							Flowable v40 = env.lookupVariable (SymbolCatalog.IdKeyword);
							Compound v41;
							if (UpgradeMappings.z15821 != null)
							v41 =  UpgradeMappings.z15821;
							else  {	v41 = new Compound (((Sexp) UpgradeMappings.m842), ((Compound) Compound.nil));
							UpgradeMappings.z15821 =  v41;}
							return v40.apply (v41 , null , globals);
						}
						else
						{
							v33 = ((v32 = this.MatchSeparatorSymbol (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
							if (!v33)
							{
								env = (Environment)env.adjoin (((Frame) v32.getHead ()));
								Flowable v42 = env.lookupVariable (SymbolCatalog.IdKeyword);
								Compound v43;
								if (UpgradeMappings.z15823 != null)
								v43 =  UpgradeMappings.z15823;
								else  {	v43 = new Compound (((Sexp) UpgradeMappings.m846), ((Compound) Compound.nil));
								UpgradeMappings.z15823 =  v43;}
								return v42.apply (v43 , null , globals);
							}
							else
							{
								// BindValue accepts any expression, so it has to stay the last
								// case or it would shadow the constant checks above it.
								v33 = ((v32 = this.BindValue (v31, PairFrame.nil, env, globals)) == KStream.theEmptyStream);
								if (!v33)
								{
									env = (Environment)env.adjoin (((Frame) v32.getHead ()));
									return env.lookupVariable (SymbolCatalog.ToResult).apply (env.lookupVariable (SymbolCatalog.ZSymbol).crossCons (((Flowable) Compound.nil)) , null , globals);
								}
								else
								{
									throw new OutOfTheLanguageException ((UpgradeMappings.m788));
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Catch-all matcher: adds a binding of OtherSymbol to the whole expression and returns
		/// that frame.
		/// </summary>
		public Flowable BindValue (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.OtherSymbol , (Flowable) expr)));
			return cframe;
		}

		/// <summary>
		/// Like the four matchers after it, returns the caller's frame unchanged when expr is
		/// equalp to its constant, and the empty stream otherwise.
		/// </summary>
		public Flowable MatchSeparatorSymbol (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp (UpgradeMappings.m844))
			{
				return KStream.theEmptyStream;
			}
			else			return cframe;
		}

		public Flowable MatchOpenSymbol (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp (UpgradeMappings.m840))
			{
				return KStream.theEmptyStream;
			}
			else			return cframe;
		}

		public Flowable MatchCloseSymbol (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp (UpgradeMappings.z1567))
			{
				return KStream.theEmptyStream;
			}
			else			return cframe;
		}

		public Flowable MatchArrowSymbol (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp (UpgradeMappings.m502))
			{
				return KStream.theEmptyStream;
			}
			else			return cframe;
		}

		public Flowable MatchStartSymbol (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp (UpgradeMappings.z1461))
			{
				return KStream.theEmptyStream;
			}
			else			return cframe;
		}

		/// <summary>
		/// Accepts only a form the helper recognizes for AndAssignModifier and matches its
		/// arguments (the cdr) through MapEachForm; anything else gives the empty stream.
		/// </summary>
		public Flowable MatchListForms (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , SymbolCatalog.AndAssignModifier)) != null)
			{
				return this.MapEachForm (((Compound) exp).cdr , cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least one argument. The first must be a pair form, and every frame it yields is
		/// passed to the label 0 continuation, which checks the rest of the list.
		/// </summary>
		public Flowable MapEachForm (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v57 = ((Flowable) this.MatchPairForm (exp.car , cframe, env, globals));
				SSDataWidgets_B_SSDBGrid_ScrollBars close1 = this;
				int label = 0;
				// State holds the remaining list, env and globals at indexes 0, 1 and 2, the order
				// in which call unpacks them.
				Object[] state = {
					exp.cdr, env, globals};
				// flatmap joins both steps, so (pair z) matches while (pair) and (pair z w) fail
				// in the tail check.
				return v57.flatmap (((InternalFunction) new GenericInternalFunction (close1, label, state)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleItem (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reads as "not empty and no second element": (a) binds Z to a, while () and (a b)
			// give the empty stream.
			if (!((exp == Compound.nil) ||!(exp.cdr == Compound.nil)))
			{
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.ZSymbol , (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape test as MatchPairBody, applied to the first argument of a list form.
		/// </summary>
		public Flowable MatchPairForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , SymbolCatalog.DotModifier)) != null)
			{
				return this.BindPairArgs (((Compound) exp).cdr , cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: for (p q), X is bound to p and then Y to q on the frame
			// passed in.
			if (exp.Length () == 2)
			{
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.XSymbol , (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.YSymbol , (Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Top-level pair matcher used by EvaluateMatch: a DotModifier form with two arguments
		/// binds X and Y, and any other shape gives the empty stream.
		/// </summary>
		public Flowable MatchPairBody (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , SymbolCatalog.DotModifier)) != null)
			{
				return this.BindPairFields (((Compound) exp).cdr , cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairFields (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same rule as BindPairArgs: two arguments bound to X and Y in order, otherwise the
			// empty stream.
			if (exp.Length () == 2)
			{
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.XSymbol , (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.YSymbol , (Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Label 0 checks the saved tail
		/// against the frame that arrives as arg, and any other label returns null.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			switch (label)
			{
				case 0:
				returnValue = this.BindSingleItem ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return returnValue;
		}

	}
	#endregion

	#region SSDataWidgets_B_SSDBGrid_SelBookmarks
	/// <summary>
	/// Rule closure taking a single argument bound to E.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_SelBookmarks : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_SelBookmarks (Environment env): base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			// BindFirstItem never reads its env parameter, so env1 being null at this point has no
			// effect.
			Flowable v48 = this.BindFirstItem (args, env1, globals);
			if (v48 == KStream.theEmptyStream)
			{
				// Any argument count other than one raises an exception here rather than returning
				// an empty result.
				throw new Exception ("Map out the language");
			}
			// The frame binding E is adjoined to the closure's own env.
			env1 = (Environment)env.adjoin (((Frame) v48.getHead ()));
			Flowable v49 = env1.lookupVariable (SymbolCatalog.StandardFieldOptions);
			Flowable v50 = env1.lookupVariable (SymbolCatalog.SegmentSymbol);
			Compound v51;
			// m1160 is wrapped into a one-element list once and cached in m5828 for later calls.
			if (UpgradeMappings.m5828 != null)
			v51 =  UpgradeMappings.m5828;
			else  {	v51 = new Compound (((Sexp) UpgradeMappings.m1160), ((Compound) Compound.nil));
			UpgradeMappings.m5828 =  v51;}
			// Curried call: StandardFieldOptions is applied to Segment(list) appended onto nil,
			// and the function it returns is then applied to the one-element list (E).
			return v49.apply (v50.apply (v51 , null , globals).crossAppend (((Flowable) Compound.nil)) , null , globals).apply (env1.lookupVariable (SymbolCatalog.ESymbol).crossCons (((Flowable) Compound.nil)) , null , globals);
		}

		public Flowable BindFirstItem (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Starts from an empty frame: (a) binds E to a, while () or (a b) give the empty
			// stream.
			if (!((exp == Compound.nil) ||!(exp.cdr == Compound.nil)))
			{
				cframe = (Frame)cframe.addBinding ((new Binding (SymbolCatalog.ESymbol , (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}
	#endregion
}
#endregion

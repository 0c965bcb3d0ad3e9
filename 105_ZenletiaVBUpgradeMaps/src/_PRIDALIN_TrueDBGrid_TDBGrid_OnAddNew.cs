/*
 * Three serializable closures each turn a call's arguments into a reply by dispatching on the
 * shape of one bound value. apply binds the incoming args to the pattern in xxxx.z1773, starting
 * from the environment captured at construction. The body takes the head of that binding and tries
 * two zero-argument functor patterns in a fixed order: m778 first, then m784. On a match it
 * adjoins the match frame and calls the function bound to z1779 with a list of quoted atoms. When
 * neither pattern matches, the result is the empty compound.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Closure for the OnAddNew case. Unlike its two siblings, its m778 branch builds a computed
	/// argument rather than passing only quoted constants.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_OnAddNew : ClosureAtom {
		public _PRIDALIN_TrueDBGrid_TDBGrid_OnAddNew (Environment env) : base(env) {
		}

		/// <summary>
		/// The exp argument is not used. Binding starts from this.env, so a lookup that misses in
		/// the new bindings can still find a name from the defining environment.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, this.env);
			return z11229 (env, globals);
		}

		/// <summary>
		/// Each clause is a matcher/body pair, and the first matcher that does not return
		/// KStream.theEmptyStream wins. Example: for a head with functor m778 and no further
		/// elements, z11231 succeeds, and m1236 is never tried.
		/// </summary>
		public Flowable z11229 (Environment env, Globals globals) {
			Sexp exp = env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead ();
			Flowable er;
			Frame cframe = PairFrame.nil;
			// The matchers start from the empty PairFrame. Whatever frame they return is adjoined
			// onto env before the body's lookups.
			if ((er = z11231 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame) er.getHead ());
				// _ZIABS is the function that finally receives the assembled list. It is looked up
				// after the adjoin, so a binding from the match frame can shadow one of the same
				// name.
				Flowable _ZIABS = env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779);
				QuotedAtom _3l = new QuotedAtom (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780);
				QuotedAtom _3m = new QuotedAtom ((Sexp) new StringAtom ("OnAddNew"));
				QuotedAtom _3n = new QuotedAtom ((Sexp) new StringAtom ("Object"));
				Flowable _TIABS = env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1825);
				// _SIABS is the value MUtils.the_sexecuting returns for m42 and the z143 binding.
				// It is applied below to the cached _jl.
				Flowable _SIABS = MUtils.the_sexecuting (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m42, env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z143));
				Compound _jl;

				// _jl is a one-element list holding m1232. It is built once, stored in the static
				// field xxxxx.z11233, and that same instance is reused on later calls.
				if (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z11233 != null) _jl = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z11233; else {
					_jl = new Compound ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m1232, (Compound) Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z11233 = _jl;
				}

				// Builds the five-element list (m780 "OnAddNew" "Object" R m1234), where R is
				// _TIABS applied to the one-element list holding _SIABS applied to _jl. Because C#
				// evaluates arguments before the call, _SIABS and _TIABS run before _ZIABS.
				return _ZIABS.apply (((Sexp)_3l).crossCons (((Sexp)_3m).crossCons (((Sexp)_3n).crossCons (_TIABS.apply (_SIABS.apply (_jl, null, globals).crossCons ((Flowable) Compound.nil), null, globals).crossCons (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1234)).crossCons ((Flowable) Compound.nil))))), null, globals);
			} else if ((er = m1236 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// This is the fallback clause for a head with functor m784. It passes only
				// constants: z1785, "OnAddNew" and z11237.
				env = env.adjoin ((Frame) er.getHead ());
				return env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons (((Sexp) new QuotedAtom ((Sexp) new StringAtom ("OnAddNew"))).crossCons (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11237)).crossCons ((Flowable) Compound.nil))), null, globals);
			} else {
				cframe = PairFrame.nil;
				// No clause matched, so the empty compound is returned instead of calling z1779.
				return Compound.nil;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp does not fit the m784 functor. Otherwise
		/// its result is treated as a Compound whose cdr holds the arguments after the functor.
		/// </summary>
		public Flowable m1236 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) {
				return z11235 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// This check succeeds only when no arguments follow the functor, and it then returns the
		/// incoming frame unchanged. For example, an m784 head with one extra element has a non-nil
		/// cdr, so the check fails.
		/// </summary>
		public Flowable z11235 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// This is the same functor test as m1236, but against m778. It is the clause tried first.
		/// </summary>
		public Flowable z11231 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) {
				return m1230 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// This requires an empty argument tail, exactly as z11235 does.
		/// </summary>
		public Flowable m1230 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

	/// <summary>
	/// Closure for the OnInit case. Both branches call z1779 with a one-element list, m814 for the
	/// m778 clause and z1817 for the m784 clause.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_OnInit : ClosureAtom {
		public _PRIDALIN_TrueDBGrid_TDBGrid_OnInit (Environment env) : base(env) {
		}

		/// <summary>
		/// Binding here is the same as in the OnAddNew closure: the args are matched against z1773
		/// in the captured environment.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, this.env);
			return m1242 (env, globals);
		}

		/// <summary>
		/// The dispatch order is m1244 (functor m778) first, then m1246 (functor m784). Reordering
		/// them changes which reply wins only if a head could satisfy both checks.
		/// </summary>
		public Flowable m1242 (Environment env, Globals globals) {
			Sexp exp = env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead ();
			Flowable er;
			Frame cframe = PairFrame.nil;
			if ((er = m1244 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame) er.getHead ());
				return env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m814)).crossCons ((Flowable) Compound.nil), null, globals);
			} else if ((er = m1246 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// The match frame is adjoined before z1779 is looked up, so the callee is resolved
				// in the extended environment.
				env = env.adjoin ((Frame) er.getHead ());
				return env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1817)).crossCons ((Flowable) Compound.nil), null, globals);
			} else {
				// Returns the empty compound when neither zero-argument shape fits.
				cframe = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// This matcher applies the m784 functor check and passes the argument tail to z11245.
		/// </summary>
		public Flowable m1246 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) {
				return z11245 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// It returns the frame only for an empty tail and otherwise returns the empty stream.
		/// </summary>
		public Flowable z11245 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// This matcher applies the m778 functor check and passes the argument tail to z11243.
		/// </summary>
		public Flowable m1244 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) {
				return z11243 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// As with the other tail checks, any extra element causes the match to fail.
		/// </summary>
		public Flowable z11243 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

	/// <summary>
	/// Closure for the OwnerDrawCell case. Its clauses and replies (m814 for m778, z1817 for m784)
	/// match the OnInit closure one for one.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_OwnerDrawCell : ClosureAtom {
		public _PRIDALIN_TrueDBGrid_TDBGrid_OwnerDrawCell (Environment env) : base(env) {
		}

		/// <summary>
		/// The args are bound against z1773 in the captured environment, then z11251 dispatches.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, this.env);
			return z11251 (env, globals);
		}

		/// <summary>
		/// The m778 matcher runs first and the m784 matcher second. With no match, the empty
		/// compound is returned.
		/// </summary>
		public Flowable z11251 (Environment env, Globals globals) {
			Sexp exp = env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead ();
			Flowable er;
			Frame cframe = PairFrame.nil;
			// On an m778 match, z1779 is called with the one-element list (m814).
			if ((er = z11253 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame) er.getHead ());
				return env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m814)).crossCons ((Flowable) Compound.nil), null, globals);
			} else if ((er = z11255 (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// On an m784 match, z1779 is called with the one-element list (z1817).
				env = env.adjoin ((Frame) er.getHead ());
				return env.lookupVariable (Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply (((Sexp) new QuotedAtom ((Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1817)).crossCons ((Flowable) Compound.nil), null, globals);
			} else {
				cframe = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// This matcher applies the m784 functor check and hands the tail to m1254.
		/// </summary>
		public Flowable z11255 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null) {
				return m1254 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// It accepts only an empty tail and returns the frame it was given.
		/// </summary>
		public Flowable m1254 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// This matcher applies the m778 functor check and hands the tail to m1252.
		/// </summary>
		public Flowable z11253 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null) {
				return m1252 (((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// It accepts only an empty tail. A non-nil tail makes this clause fail, which lets the
		/// m784 clause be tried.
		/// </summary>
		public Flowable m1252 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	}

}

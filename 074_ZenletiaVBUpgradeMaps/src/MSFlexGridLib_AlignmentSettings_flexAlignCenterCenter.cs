/*
 * Six closure atoms share one shape. apply checks that it got exactly one argument and binds it to
 * the symbol x in a new frame. It lays that frame over the environment the atom was built with,
 * looks up :id there and applies the result to a fixed one-element argument list. The classes
 * differ only in the helper's name, in which static field on xxxxx caches that list and in which
 * value the list wraps. A wrong argument count ends in an exception, never in a result.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serializable closure over the environment given to its constructor; the base keeps it as
	/// env, which each call to apply extends with that call's argument frame.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignCenterCenter : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignCenterCenter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// The count check must come before adjoin, because on a mismatch there is no frame to
		/// extend. Example: args (A) yields frame {x: A}; args () or (A B) yields the empty stream
		/// and this method throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			Flowable defs = apply_1_unmapped(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				// Thrown for zero arguments or for two or more; the message is identical in every
				// class, so it does not say which setting failed.
				throw new Exception("Map out the language");
			}
			// Lookups in new_env see the x binding first and fall back to the captured environment
			// for everything else.
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			// The fresh frame binds only x, so :id can only come from the captured environment; if
			// it is missing there, the lookup fails.
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// Built once and then shared: the first call stores a one-element Compound, m584
			// followed by nil, in the static xxxxx.z1585, and every later call reuses that same
			// object. The list never depends on args, so the caller's value reaches :id only
			// through whatever it reads from the environment.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1585 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1585 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m584, Compound.nil));
			// exp is passed as null; whatever :id returns for the fixed list is the result of this
			// atom.
			return res.apply(cargs, null, globals);
		}
		/// <summary>
		/// Returns either a frame holding the single argument or KStream.theEmptyStream as a
		/// no-match signal, which apply compares by reference and turns into an exception.
		/// </summary>
		public Flowable apply_1_unmapped(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument means a non-nil list whose tail is nil. Example: (A) passes, ()
			// fails the first test, (A B) fails the second.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Starting from the empty PairFrame, the returned frame holds just the one binding
				// x to the argument.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same contract as the class above; only the cached list differs.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignCenterBottom : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignCenterBottom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			// Helper has its own suffixed name but applies the same one-argument check and x
			// binding.
			Flowable defs = apply_1_unmapped_223898514_05_1(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// Here the cache field is xxxxx.m590 and the wrapped value is z1589; note the m and z
			// prefixes are swapped compared with the first class, so the names do not show which
			// is list and which is element.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m590 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m590 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1589, Compound.nil));
			return res.apply(cargs, null, globals);
		}
		public Flowable apply_1_unmapped_223898514_05_1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same contract; its argument list is cached in xxxxx.z1595 around m594.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignRightTop : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignRightTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			// Any count other than one reaches the exception below.
			Flowable defs = apply_1_unmapped_223898514_09_1(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// Cached once in z1595; changing m594 after the first call has no effect on this list,
			// since the Compound already holds the old reference.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1595 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1595 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m594, Compound.nil));
			return res.apply(cargs, null, globals);
		}
		public Flowable apply_1_unmapped_223898514_09_1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same contract; its list is cached in xxxxx.m600 around z1599.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignRightCenter : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignRightCenter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			Flowable defs = apply_1_unmapped_223898514_13_1(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// As in the second class, the field named with m holds the list and the one named with
			// z is its element.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m600 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m600 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1599, Compound.nil));
			return res.apply(cargs, null, globals);
		}
		public Flowable apply_1_unmapped_223898514_13_1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same contract; its list is cached in xxxxx.z1605 around m604.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignRightBottom : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignRightBottom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			Flowable defs = apply_1_unmapped_223898514_17_1(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The environment for this call only; env itself is extended afresh on each apply, so
			// one call's x is not seen by the next.
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// Shared static cache: all instances of this class pass the same Compound object to
			// :id.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1605 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1605 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m604, Compound.nil));
			return res.apply(cargs, null, globals);
		}
		public Flowable apply_1_unmapped_223898514_17_1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same contract; its list is cached in xxxxx.m610 around z1609.
	/// </summary>
	[System.SerializableAttribute()] 
	public class MSFlexGridLib_AlignmentSettings_flexAlignGeneral : ClosureAtom
	{
		public MSFlexGridLib_AlignmentSettings_flexAlignGeneral(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
			// A single-element list is the only input that gets past the check below.
			Flowable defs = apply_1_unmapped_223898514_21_1(args, new_env, globals);
			if (defs == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			new_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) defs.getHead());
			Flowable res = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.IdSymbol);
			// First use writes m610; from then on the null test short-circuits and the stored list
			// is returned.
			Compound cargs = priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m610 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.m610 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.xxxxx.z1609, Compound.nil));
			return res.apply(cargs, null, globals);
		}
		public Flowable apply_1_unmapped_223898514_21_1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: a list of one nil-valued element still passes, since only the list and its
			// tail are tested, not the element.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BmjhonfouTfuujoht_drarovel.Symbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				// Same sentinel as in every class; apply relies on reference equality with it.
				return KStream.theEmptyStream;
			}
		}
	}
}

/*
 * A second four-rule closure for the Kablok evaluator, shaped like ListReader: closureid chooses a
 * Match/Apply pair. Each matcher accepts exactly one argument and binds it under
 * PreludeNames.m236248. Its Apply method runs in the captured env extended by that binding and
 * calls PreludeNames.z1236293 with a cached one-element list of a cursor key. Rules 2 and 1 both
 * use CursorSizeAllKey and share the static PendingCompound036, so they send the same list object.
 * A failed match falls back on exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
	[Serializable()]
	public class TupleReader : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 3 size-nesw, 2 size-all, 1 second size-all, 0 no. getcopy copies it
		/// unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept; globals is unused, so passing null is harmless.
		/// </summary>
		public TupleReader(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// An id outside 0 to 3 leaves this null, so neither the rule nor the fallback assigns
			// result and apply returns null.
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = MatchSizeNeswArguments(args, env, globals);
					// Identity with KStream.theEmptyStream means the single-argument match failed.
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						// The frame from the match is adjoined to the env captured at construction
						// before the rule runs.
						result = ApplySizeNesw(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 2:
					frames = MatchSizeAllArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplySizeAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 1:
					frames = MatchSecondSizeAllArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplySecondSizeAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 0:
					frames = MatchNoArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplyNo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
			}
			// Without a match the result depends on exp: the PreludeNames.m236270 object yields
			// the empty stream, any SymbolAtom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (object.ReferenceEquals(frames,KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp,PreludeNames.m236270))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Matches only a one-element list. (x) binds PreludeNames.m236248 to x in a new frame,
		/// while () or (x y z) returns the empty stream.
		/// </summary>
		public Flowable MatchSizeNeswArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				frame = frame.addBinding((new Binding(PreludeNames.m236248,(Flowable)exp.car)));
				return(Frame)frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Looks up PreludeNames.z1236293 through the extended env and calls it with the list
		/// (CursorSizeNeswKey), built once and kept in PendingCompound034.
		/// </summary>
		public Flowable ApplySizeNesw(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound034 != null)
			{
				arguments = SstabConstantMappings.PendingCompound034;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeNeswKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound034=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match, used by rule 2.
		/// </summary>
		public Flowable MatchSizeAllArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				frame = frame.addBinding((new Binding(PreludeNames.m236248,(Flowable)exp.car)));
				return(Frame)frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds or reuses (CursorSizeAllKey) in PendingCompound036. Whichever of this method and
		/// ApplySecondSizeAll runs first creates the list, and both reuse it afterwards.
		/// </summary>
		public Flowable ApplySizeAll(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound036 != null)
			{
				arguments = SstabConstantMappings.PendingCompound036;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeAllKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound036=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match, used by rule 1.
		/// </summary>
		public Flowable MatchSecondSizeAllArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				frame = frame.addBinding((new Binding(PreludeNames.m236248,(Flowable)exp.car)));
				return(Frame)frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Has the same body as ApplySizeAll: same key, same static cache, same list object.
		/// </summary>
		public Flowable ApplySecondSizeAll(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound036 != null)
			{
				arguments = SstabConstantMappings.PendingCompound036;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeAllKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound036=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match, used by rule 0.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				frame = frame.addBinding((new Binding(PreludeNames.m236248,(Flowable)exp.car)));
				return(Frame)frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls the looked-up function with (CursorNoKey), cached in PendingCompound037 after the
		/// first call.
		/// </summary>
		public Flowable ApplyNo(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound037 != null)
			{
				arguments = SstabConstantMappings.PendingCompound037;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorNoKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound037=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Returns a new TupleReader with the same closureid bound to the given env. Null is passed
		/// for globals because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			TupleReader __o;
			__o = new TupleReader(closureid,env,null);
			return __o;
		}
	}
}

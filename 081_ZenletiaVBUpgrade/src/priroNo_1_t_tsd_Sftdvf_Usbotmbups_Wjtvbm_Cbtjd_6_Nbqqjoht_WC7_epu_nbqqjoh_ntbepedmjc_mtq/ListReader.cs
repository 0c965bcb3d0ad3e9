/*
 * A callable closure for the Kablok evaluator: closureid, fixed at construction, picks one of four
 * rules that apply runs. Each rule has two steps. A Match method accepts exactly one argument and
 * binds it under PreludeNames.m236248 in a fresh frame. The paired Apply method then runs in the
 * closure's env extended by that frame. Each Apply looks up the function named
 * PreludeNames.z1236293 and calls it with a one-element list holding a cursor key from
 * SstabConstantMappings, caching that list in a static field. When the match fails, apply's result
 * comes from exp instead.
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
	public class ListReader : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 3 up-arrow, 2 size-we, 1 size-nwse, 0 size-ns. getcopy
		/// carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is neither stored nor read here, which is why getcopy can pass null
		/// for it.
		/// </summary>
		public ListReader(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// Stays null for a closureid outside 0 to 3, so neither the rule nor the fallback
			// below runs and apply returns null.
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = MatchUpArrowArguments(args, env, globals);
					// A matcher returns either a frame or the shared KStream.theEmptyStream, so
					// reference identity with that object is the failure test.
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						// The head of the matched result is cast to Frame and adjoined to the env
						// captured at construction, not to any caller environment.
						result = ApplyUpArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 2:
					frames = MatchSizeWeArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplySizeWe(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 1:
					frames = MatchSizeNwseArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplySizeNwse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
				case 0:
					frames = MatchSizeNsArguments(args, env, globals);
					if (object.ReferenceEquals(frames,KStream.theEmptyStream) == false)
					{
						result = ApplySizeNs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())),globals);
					}
					break;
			}
			// Runs only when the argument list failed to match; then the exp passed in decides the
			// result.
			if (object.ReferenceEquals(frames,KStream.theEmptyStream))
			{
				// exp identical to the PreludeNames.m236270 object gives the empty stream. A
				// SymbolAtom is returned unchanged. Anything else throws
				// OutOfTheLanguageException.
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
		/// Accepts a list of exactly one element. For (x) it returns a frame binding
		/// PreludeNames.m236248 to x. Both () and (x y) give the empty stream.
		/// </summary>
		public Flowable MatchUpArrowArguments(Compound exp,Environment env,Globals globals)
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
		/// Receives env already extended by the matched frame, so the lookup of
		/// PreludeNames.z1236293 searches that extended env.
		/// </summary>
		public Flowable ApplyUpArrow(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			// The first call builds the list (CursorUpArrowKey) and stores it in the static
			// PendingCompound030. Every later call, from any instance, passes that same Compound
			// object.
			if (SstabConstantMappings.PendingCompound030 != null)
			{
				arguments = SstabConstantMappings.PendingCompound030;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorUpArrowKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound030=arguments;
			}
			// Passes null for exp. Whatever the looked-up function returns becomes apply's result.
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match as MatchUpArrowArguments, used by rule 2.
		/// </summary>
		public Flowable MatchSizeWeArguments(Compound exp,Environment env,Globals globals)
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
		/// Works like ApplyUpArrow, but with CursorSizeWeKey cached in PendingCompound031.
		/// </summary>
		public Flowable ApplySizeWe(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound031 != null)
			{
				arguments = SstabConstantMappings.PendingCompound031;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeWeKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound031=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match, used by rule 1.
		/// </summary>
		public Flowable MatchSizeNwseArguments(Compound exp,Environment env,Globals globals)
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
		/// Works like ApplyUpArrow, but with CursorSizeNwseKey cached in PendingCompound032.
		/// </summary>
		public Flowable ApplySizeNwse(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound032 != null)
			{
				arguments = SstabConstantMappings.PendingCompound032;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeNwseKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound032=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same one-argument match, used by rule 0.
		/// </summary>
		public Flowable MatchSizeNsArguments(Compound exp,Environment env,Globals globals)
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
		/// Works like ApplyUpArrow, but with CursorSizeNsKey cached in PendingCompound033.
		/// </summary>
		public Flowable ApplySizeNs(Environment env,Globals globals)
		{
			Flowable function = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			if (SstabConstantMappings.PendingCompound033 != null)
			{
				arguments = SstabConstantMappings.PendingCompound033;
			}
			else
			{
				arguments = (new Compound((Sexp)SstabConstantMappings.CursorSizeNsKey, (Compound)Compound.nil));
				SstabConstantMappings.PendingCompound033=arguments;
			}
			return function.apply(arguments, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Returns a new ListReader with the same closureid bound to the given env. Null is passed
		/// for globals because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			ListReader __o;
			__o = new ListReader(closureid,env,null);
			return __o;
		}
	}
}

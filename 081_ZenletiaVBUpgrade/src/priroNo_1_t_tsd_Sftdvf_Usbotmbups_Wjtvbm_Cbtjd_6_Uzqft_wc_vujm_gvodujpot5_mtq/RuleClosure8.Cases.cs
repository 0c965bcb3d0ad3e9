/*
 * Runs one of six pattern rules on an argument list, chosen by closureid. Each rule's matcher
 * returns either a stream of binding frames or the empty stream, and the matching body is then
 * evaluated in the closure's environment extended with a frame. When exp is EndMarker, cases 3 and
 * 0 instead hand every frame to call through flatmap. When no rule matches, the result falls back
 * to the empty stream, exp itself or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class RuleClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list: (a) gives a frame binding m49676 to a, while nil
		/// or (a b) gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads back what MatchCase2 bound, so (a) yields a; env must already be adjoined with
		/// that frame.
		/// </summary>
		public Flowable EvaluateCase2(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m49676);
		}
		/// <summary>
		/// Uses the same one-element test as MatchCase2, for closureid 1.
		/// </summary>
		public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateCase1(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m49676);
		}
		/// <summary>
		/// Selects the case that apply runs; getcopy passes it on to the copy.
		/// </summary>
		public int closureid = 0;
		public RuleClosure8(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// flatmap calls this once per frame. Label 1 pairs with case 3 and label 0 with case 0, so
		/// these numbers must match the GenericInternalFunction labels in apply. state[0] holds the
		/// Globals packed there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
				case 1:
				{
					// The extended environment also goes into the static
					// InternalFunction.addjoinresult, which is shared by all closures.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = z154417(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 0:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = Solve(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
			}
			return result;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable val=null;
			bool test;
			object[] objectlist;
			// Each case runs its matcher; if the stream is non-empty, it evaluates the body once
			// in env adjoined with the head frame.
			switch (closureid)
			{
				case 5:
				{
					val = z154427(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						result = z154425(env.adjoin((Frame)val.getHead()), globals);
					}
					break;
				}
				case 4:
				{
					val = m54424(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						result = m54422(env.adjoin((Frame)val.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					val = MatchCase2(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						result = EvaluateCase2(env.adjoin((Frame)val.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					val = MatchCase1(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						result = EvaluateCase1(env.adjoin((Frame)val.getHead()), globals);
					}
					break;
				}
				case 3:
				{
					val = z154429(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						// When exp is EndMarker, every matching frame is solved through flatmap
						// rather than only the first.
						test = exp!=SymbolCatalog.EndMarker;
						if (test)
						{
							result = z154417(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							objectlist = new object[1];
							objectlist[0] = globals;
							result = val.flatmap(new GenericInternalFunction(this, 1, objectlist));
						}
					}
					break;
				}
				case 0:
				{
					val = m54412(args, env, globals);
					test = val!=KStream.theEmptyStream;
					if (test)
					{
						test = exp!=SymbolCatalog.EndMarker;
						if (test)
						{
							result = Solve(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							objectlist = new object[1];
							objectlist[0] = globals;
							result = val.flatmap(new GenericInternalFunction(this, 0, objectlist));
						}
					}
					break;
				}
			}
			// Handles the case where nothing matched: EndMarker gives the empty stream, a symbol
			// exp is returned as is, and anything else throws OutOfTheLanguageException.
			test = val!=KStream.theEmptyStream;
			if (!test)
			{
				test = exp!=SymbolCatalog.EndMarker;
				if (!test)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					test = exp is SymbolAtom;
					if (test)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Globals is passed as null, and the constructor ignores it.
			return new RuleClosure8(closureid, env, null);
		}
	}
}

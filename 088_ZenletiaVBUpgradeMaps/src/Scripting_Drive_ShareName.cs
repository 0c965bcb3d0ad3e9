using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{
	// A class representing the closure ShareName
	[System.Serializable]
	public class Scripting_Drive_ShareName: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_Drive_ShareName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Rewrites one drive property access. The single argument is matched first, and the
		/// rewrite is built in an environment that extends the closure's own captured environment
		/// with that binding.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This local stays null while MatchArguments runs. It is assigned only after a match
			// succeeds, so MatchArguments must not rely on the environment it is given.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_698990228 = this.MatchArguments(args, env, globals);
			// theEmptyStream is the only failure signal from MatchArguments, so the comparison is
			// by reference against that shared instance.
			if (___BIND_698990228 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Any argument list that is not exactly one element ends here. Callers see this
				// exception rather than an empty result.
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				// The head of the matched stream is the frame holding the single binding.
				// Adjoining it to this.env gives lookups below access to both the argument and the
				// captured definitions.
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_698990228.getHead());
				// C# evaluates arguments left to right, so the m1682 call on an empty list runs
				// before the m1666 call. The argument bound as z11679 is applied last, as a
				// one-element list, to the function the outer call returns.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11731).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1666).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11681)).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1682).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For example, (x) binds z11679 to x,
		/// while (), (x y) and longer lists all return theEmptyStream. The env and globals
		/// parameters are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from an empty frame, so the result holds only the one binding added
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_84595874 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition is true only when exp is not nil and its tail is nil, which means
			// exactly one argument. An empty list short-circuits before exp.cdr is read.
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The first element is bound as is, without being evaluated.
				___result_84595874 = ___result_84595874.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_84595874;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	// A class representing the closure TotalSize
	[System.Serializable]
	public class Scripting_Drive_TotalSize: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_Drive_TotalSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Follows the same match-then-rewrite shape as ShareName. The difference is that the inner
		/// call receives a constant one-element list, which is built once and cached in a static
		/// field.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This stays null during matching, as in ShareName.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_818251973 = this.MatchArguments(args, env, globals);
			if (___BIND_818251973 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This is the same single-argument failure as the other rules.
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_818251973.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1680);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdr = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1666);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr_94264338;
				// The constant list is built on first use and reused afterwards. Every later call
				// passes the same Compound instance, so anything that changes it would affect
				// every rewrite that follows. Concurrent first calls may each build a list, and
				// the last one stored is kept.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11741 != null)
				{
					cdr_94264338 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11741;
				}
				else
				{
					// This is a one-element list holding only m1740.
					cdr_94264338 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1740), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11741 = cdr_94264338;
				}
				// The constant list is passed to m1666 first. Its result, appended with nil, is
				// passed to m1680. The function that returns is then applied to the matched
				// argument wrapped in a one-element list.
				return car.apply(cdr.apply(cdr_94264338, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Uses the same exactly-one-argument rule as ShareName.MatchArguments, binding z11679.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_94264338 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				___result_94264338 = ___result_94264338.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_94264338;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	// A class representing the closure VolumeName
	[System.Serializable]
	public class Scripting_Drive_VolumeName: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_Drive_VolumeName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Has the same shape as TotalSize, but uses a different cached constant list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_219594235 = this.MatchArguments(args, env, globals);
			if (___BIND_219594235 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_219594235.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car_98132622 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1680);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdr_127141619 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1666);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr_156140344;
				// This is filled on first use and then shared by all calls, as in TotalSize.
				// Concurrent first calls may each store their own list, and the last store wins.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1746 != null)
				{
					cdr_156140344 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1746;
				}
				else
				{
					cdr_156140344 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11745), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1746 = cdr_156140344;
				}
				// The order of evaluation matches TotalSize. The cached list goes to m1666, and
				// that result goes to m1680. The returned function is then applied to the single
				// matched argument.
				return car_98132622.apply(cdr_127141619.apply(cdr_156140344, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as z11679.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_127141619 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				___result_127141619 = ___result_127141619.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_127141619;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	// A class representing the closure DriveTypeConst
	[System.Serializable]
	public class Scripting_DriveTypeConst: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_DriveTypeConst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Rewrites a drive type constant. It uses two separately cached constant lists and
		/// combines the results into a single call to m1670.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// The environment stays null during matching, as in the other rules.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_1814025 = this.MatchArguments(args, env, globals);
			if (___BIND_1814025 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_1814025.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car_76327225 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.m1670);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdr_19197822 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11671);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr_98676221;
				// This two-element list, (z141 m1750), is built once and then reused by every
				// call.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11751 != null)
				{
					cdr_98676221 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11751;
				}
				else
				{
					// The tail is a fresh one-element list holding m1750. It is not the list
					// cached in m1752, so the two cached lists share the m1750 element but not
					// their cells.
					cdr_98676221 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z141), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1750), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11751 = cdr_98676221;
				}
				// This is evaluated before the second group of lookups, so the z11671 call on the
				// two-element list runs first.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable NewVar9e855bb4 = cdr_19197822.apply(cdr_98676221, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car_30988537 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11671);
				// This string atom is a shared static instance. It is consed in as is, so every
				// call puts the same object into the result.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom string_Construction_object_30988537 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m44;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdr_85814576 = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11673);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr_73542168;
				// This one-element list (m1750) is cached separately from the two-element list
				// above. Concurrent first calls may each build one, and the last one stored is
				// kept.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1752 != null)
				{
					cdr_73542168 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1752;
				}
				else
				{
					cdr_73542168 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1750), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1752 = cdr_73542168;
				}
				// The result takes this form: m1670 applied to a two-element list. The first
				// element is the earlier z11671 result. The second is z11671 applied to a list
				// made of the string atom and the z11673 result.
				return car_76327225.apply(NewVar9e855bb4.crossCons(car_30988537.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (string_Construction_object_30988537)).crossCons(cdr_85814576.apply(cdr_73542168, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Accepts exactly one argument, like the other rules, but binds it under z11643 instead of
		/// z11679.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_98676221 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				___result_98676221 = ___result_98676221.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11643, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_98676221;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	// A class representing the closure DriveTypeConst_UnknownType
	[System.Serializable]
	public class Scripting_DriveTypeConst_UnknownType: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_DriveTypeConst_UnknownType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Maps one drive type constant by applying z11695 to a cached one-element list. The
		/// matched argument is bound, but the result is built only from the constant list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_524871598 = this.MatchArguments(args, env, globals);
			if (___BIND_524871598 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_524871598.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11695);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr_38326561;
				// This is built on first use and reused afterwards. The same instance is passed on
				// every call.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11757 != null)
				{
					cdr_38326561 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11757;
				}
				else
				{
					cdr_38326561 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1756), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11757 = cdr_38326561;
				}
				return car.apply(cdr_38326561, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as z11643. An empty list or a list with more
		/// than one element returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_216907263 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				___result_216907263 = ___result_216907263.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11643, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_216907263;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	// A class representing the closure DriveTypeConst_Removable
	[System.Serializable]
	public class Scripting_DriveTypeConst_Removable: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_DriveTypeConst_Removable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		/// <summary>
		/// Has the same shape as UnknownType. It applies z11695 to its own cached one-element list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___BIND_930140491 = this.MatchArguments(args, env, globals);
			if (___BIND_930140491 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw (new System.Exception("Map out the language"));
			}
			else
			{
				env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ___BIND_930140491.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11695);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdr;
				// This is filled on first use and then shared by all calls. Concurrent first calls
				// may each store a list, and the last store wins.
				if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1762 != null)
				{
					cdr = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1762;
				}
				else
				{
					cdr = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11761), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1762 = cdr;
				}
				return car.apply(cdr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as z11643. Any other list length returns
		/// theEmptyStream, which makes apply throw.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___result_202719211 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				___result_202719211 = ___result_202719211.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx.z11643, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return ___result_202719211;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

/*
 * Three serializable Kablok closures each turn their call arguments into a binding frame, adjoin
 * that frame to the closure's environment and evaluate a fixed nested call expression in the
 * result. Scripting_File_Path and Scripting_File_ParentFolder accept exactly one argument, bind it
 * to z153 and throw when the count differs. Scripting_File_ShortName instead runs MUtils.mmpat,
 * requires the m62 value to pass a functor check with exactly two arguments, and yields
 * Compound.nil on a mismatch. Matching must come first in every class because the argument lookups
 * depend on the adjoined frame. Constant argument lists are kept in fields under xxxxx, built on
 * the first call and reused afterwards.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	[Serializable]
	public class Scripting_File_Path : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_File_Path(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MatchArguments never reads its env parameter, so the null passed here has no effect;
			// _env gets its real value only after matching succeeds.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _positiveResult = MatchArguments(args, _env, globals);
			// The empty stream means the argument count was not one, for example () or (a b), and
			// the call fails with an exception instead of returning a value.
			if (_positiveResult == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			
			// The head of the match result is the frame built by MatchArguments; adjoining it to
			// the closure's env is what lets the z153 lookup below find the argument.
			_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _positiveResult.getHead());
			
			// Evaluation runs inside-out: z135 is applied to the one-element list cached in z1151
			// (holding m150), that result is cross-appended with nil, m54 is applied to it, and
			// the value m54 returns is applied to a one-element list holding the bound argument.
			// The ?? builds the cached list on the first call only.
			return _env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m54).apply(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z135).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1151 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1151 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m150, Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153).crossCons(Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// True only for a list of exactly one element: nil fails the first test and any list
			// with a non-nil cdr fails the second. Example: (x) binds z153 to x, while (x y)
			// returns the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153, exp.car));
				// The frame itself is returned as the Flowable result, and apply reads it back
				// through getHead.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	[Serializable]
	public class Scripting_File_ParentFolder : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_File_ParentFolder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _positiveResult = MatchArguments(args, _env, globals);
			if (_positiveResult == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			
			// Same matching, failure handling and frame adjoining as Scripting_File_Path; only the
			// evaluated expression below differs.
			_env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _positiveResult.getHead());
			
			// Innermost first: m140 is applied separately to the cached lists in m158 (holding
			// z1157) and m160 (holding z1159), the two results form a two-element list passed to
			// m156, z1155 is consed in front of m156's result, z135 is applied to that list
			// cross-appended with nil, m54 to that, and finally the outcome to a list of the bound
			// argument.
			return _env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m54).apply(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z135).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1155.crossCons(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m156).apply(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m140).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m158 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m158 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1157, Compound.nil))), null, globals).crossCons(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m140).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m160 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m160 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1159, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153).crossCons(Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Same one-argument rule as Scripting_File_Path.MatchArguments: exactly one element
			// binds z153, anything else yields the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	[Serializable]
	public class Scripting_File_ShortName : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Scripting_File_ShortName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _env = null;
			// ApplyRule reads m62 back from the environment returned here, so both steps must use
			// the same name.
			_env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m62, args, env);
			return ApplyRule(_env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of m62's value is the expression that must match the functor pattern.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m62).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _positiveResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The frame starts empty; on success the head of the result is the frame holding the
			// m12 and m66 bindings.
			if ((_positiveResult = MatchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _positiveResult.getHead());
				// z183 is applied to a list of the m12 value, m84 to the cached list in m110
				// (holding z1109), and m82 is applied to the two-element list of those results.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m82).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z183).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m12).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m84).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m110 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m110 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1109, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				_positiveResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Unlike the one-argument closures, a failed match returns an empty list rather
				// than throwing.
				return Compound.nil;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp fails the check against z169;
			// otherwise its result is cast to a Compound and only its cdr, the argument list, is
			// matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z169)) != null)
			{
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required: (a b) binds m12 to a and m66 to b, while (a) or
			// (a b c) give the empty stream and ApplyRule returns nil.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m12, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m66, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}

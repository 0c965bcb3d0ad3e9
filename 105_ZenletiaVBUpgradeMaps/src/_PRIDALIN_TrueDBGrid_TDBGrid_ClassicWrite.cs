/*
 * Two callable closures each match their call arguments against pattern z1773 and take the head of
 * the bound value as the expression to dispatch on. Evaluate tries MatchFirstRule, which wants
 * functor m778, and then MatchSecondRule, which wants functor m784; both accept only the bare
 * functor with nothing after it. Each successful rule calls whatever is bound to z1779 with a list
 * of quoted values that includes the class's own string tag. The ClassicWrite first rule also
 * computes one element at call time and reuses an argument list it stores in xxxxx.m964. Input
 * that matches neither rule yields Compound.nil.
 */
using System;
namespace Zenletia.VBUpgrade.Maps {

	/// <summary>
	/// Marked Serializable so the closure can take part in .NET serialization like other runtime
	/// atoms.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_ClassicWrite : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment goes straight to the ClosureAtom base; apply later binds arguments on
		/// top of the inherited env member rather than on the caller's scope.
		/// </summary>
		public _PRIDALIN_TrueDBGrid_TDBGrid_ClassicWrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		/// <summary>
		/// Only args is matched here; the exp parameter plays no part in the binding, and the
		/// call's result is whatever Evaluate returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// mmpat matches args against pattern z1773 and returns an environment with z1773
			// bound; Evaluate reads that binding back, so this must run first.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return Evaluate(newEnv, globals);
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the bound value is dispatched on; both rules ignore anything after
			// it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Both rules start from the empty frame, and because neither binds pattern variables a
			// successful match hands back this same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first rule is tried before the second, so an expression that fits both takes
			// this branch. The empty stream, compared by reference, means no match.
			if ((result = MatchFirstRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The head of the match result is taken as the frame and adjoined before z1779 and
				// z1825 are looked up; with the empty frame it adds no bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// protoAtom receives the assembled list; the second branch calls the same z1779.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable protoAtom = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779);
				// The first three list elements are fixed: quoted m780, then the strings
				// ClassicWrite and Object.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom arg1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom arg2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWrite"));
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom arg3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object"));
				// The value bound to z1825 is applied below to a one-element list, and its result
				// becomes the fourth list element.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable protoAtom1 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1825);
				// the_sexecuting is given m42 and the current value of z143; the Flowable it
				// returns is applied to arg4 as a function.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m42, env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z143));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg4;
				// arg4 is built on the first call and kept in xxxxx.m964, so later calls reuse the
				// same compound; the test is a plain null check.
				if (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m964 != null)
					arg4 = priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m964;
				else {
					// A one-element compound holding z1963, ended by Compound.nil.
					arg4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z1963,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					// Storing it here makes the null check above skip the build on later calls.
					priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m964 = arg4;
				}
				// Evaluated inside out: result1 is applied to arg4, its value is wrapped in a
				// one-element list for protoAtom1, and that result is placed before quoted z1965.
				// protoAtom therefore receives five elements in order: m780, ClassicWrite, Object,
				// the computed value, z1965. Each apply gets null for exp.
				return protoAtom.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg3).crossCons(protoAtom1.apply(result1.apply(arg4, 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1965)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((result = MatchSecondRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Same adjoin step as the first branch, reached only after the first rule has
				// failed.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The second rule sends z1779 three elements: quoted z1785, the string
				// ClassicWrite and quoted m968. Nothing is computed at call time on this path.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassicWrite"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m968)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// When neither functor matches, the empty compound is returned instead of raising
				// an error, so unrecognised input gives an empty result.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	
		/// <summary>
		/// Recognises the second shape: exp must carry functor m784 and nothing after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null when exp does not carry functor m784;
			// otherwise the result is treated as a compound whose cdr holds the arguments.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784);
			// The cast to Compound relies on a non-null check result always being a compound; its
			// cdr is the argument list that gets checked.
			if ((arg1 != null))
				return MatchSecondRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg1).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Succeeds only when no arguments follow the functor. For example, bare m784 returns the
		/// incoming frame, while m784 followed by one argument returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg1, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// nil is compared by reference against the shared Compound.nil, so an empty list must
			// be that same instance to match.
			if ((arg1 == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Recognises the first shape, functor m778, with the same check-then-arguments steps as
		/// the second rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result means exp does not carry functor m778, and the rule fails with the
			// empty stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778);
			// Only the arguments after the functor are passed on; the functor itself has already
			// been checked.
			if ((arg1 != null))
				return MatchFirstRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg1).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Like MatchSecondRuleArgs, this accepts only an empty argument list and returns the frame
		/// unchanged, so m778 with any argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg1, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Any non-empty remainder ends the match here.
			if ((arg1 == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Follows the same dispatch as the class above, but neither branch computes a value or keeps a
	/// shared list; both send fixed quoted lists to z1779.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_Click : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment is handed to the base as in the first class; apply binds arguments on
		/// top of the inherited env member.
		/// </summary>
		public _PRIDALIN_TrueDBGrid_TDBGrid_Click(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Binds args to pattern z1773, which Evaluate reads back through lookupVariable.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return Evaluate(newEnv, globals);
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the bound value decides which rule applies.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Rules start from the empty frame, and a match returns it unchanged.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first rule wins when both could match; the empty stream means no match.
			if ((result = MatchFirstRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The match frame is adjoined before z1779 is looked up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The first rule passes five elements: quoted m780, the strings Click, Object and
				// System.EventArgs, then quoted m976.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Click"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m976)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((result = MatchSecondRule(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Reached only after the first rule has failed, with the same adjoin step.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The second rule passes three elements: quoted z1785, the string Click and quoted
				// z1979.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Click"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1979)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// When neither rule matches, the empty compound is returned.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	
		/// <summary>
		/// Matches functor m784 with no arguments, the same test as in the first class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result means the functor is absent, and the rule fails.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784);
			if ((arg1 != null))
				return MatchSecondRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg1).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Accepts only an empty argument list, compared by reference to Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg1, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((arg1 == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Matches functor m778 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The cdr of the non-null result is the argument list that is checked next.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg1 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778);
			if ((arg1 != null))
				return MatchFirstRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg1).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Returns the incoming frame for an empty argument list, and the empty stream for anything
		/// else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg1, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((arg1 == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}

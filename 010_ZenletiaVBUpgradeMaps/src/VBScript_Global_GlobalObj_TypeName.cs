/*
 * Implements a callable rule that takes one argument, accepts it only when its head is a
 * one-argument compound with functor xxxx.m526, and rewrites it into a new expression built from
 * runtime functions looked up in the environment; any other input yields Compound.nil. apply
 * matches the arguments, m1934 picks the rule, and m1938 derives a value bound to m904 and
 * branches through ifmethod on whether that value is a one-argument z1967 compound. The branch at
 * label 100 (z11945) tests a derived value against fifteen constants through a chain of
 * interleaved promises run by call, while label 99 (m1942) runs a type test. Both branches are
 * forced and their results dropped before m1938 builds its return value. Several one-element
 * argument lists are built on first use and cached in static fields of xxxxx that every instance
 * shares.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Marked Serializable; the only instance state is the environment held by the base
	/// ClosureAtom, while the cached argument lists live in static fields of xxxxx.
	/// </summary>
	[Serializable()]
	public class VBScript_Global_GlobalObj_TypeName : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Passes the defining environment to ClosureAtom; apply later extends this.env with
		/// argument bindings, so each call starts from the environment the closure was created in,
		/// not the caller's.
		/// </summary>
		public VBScript_Global_GlobalObj_TypeName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
			
		}
		
		/// <summary>
		/// Entry point when the closure is invoked: exp is not used, and only args is matched. The
		/// result is the rewritten expression, or Compound.nil when the input does not fit the
		/// rule.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Matches the incoming argument list against pattern xxxx.z1521 and returns a new
			// environment on top of the captured one, in which z1521 names the matched arguments.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, this.env);
			// All further work reads the matched input from this new environment, so m1934 must
			// receive it rather than this.env.
			return m1934( env, globals);
		}
		
		/// <summary>
		/// Chooses between two rules by matching the head of the z1521 value. The first rule
		/// (z11937) adds its bindings to the environment and hands off to m1938. The second
		/// (z11993) takes no bindings and returns Compound.nil. When neither matches, the result is
		/// also Compound.nil, so every input that fails the first rule gives Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1934(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is tested; any later elements of that stream are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match starts from the empty PairFrame.nil, so the only binding the resulting
			// frame can hold is the one added by m1936.
			if ( (result = z11937( val, p9, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adding the matched frame makes z11935 visible to m1938 and to every ifmethod
				// branch it reaches, since they all receive this env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return m1938(env, globals);
			}
			else
			{
				// z11993 returns the frame it is given, so this branch is taken whenever
				// PairFrame.nil is distinct from theEmptyStream.
				if  ( (result = z11993( val, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Second rule: the input is left as Compound.nil.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					// result is reset but not read afterwards; the method returns Compound.nil
					// here just as in the branch above.
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the frame it received unchanged, adding
		/// no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11993(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Does the work of the first rule in three steps. It binds m904 to the result of running
		/// the_sexecuting(m678, z1679) on the argument list (z11935) and forces every solution.
		/// Then it runs the conditional on m1986, forcing it for its effects only. Finally it
		/// builds the return value. Because the first two results are dropped, only their effects
		/// on env or globals can influence what is returned. The defineVariable call must come
		/// before m1986, which reads m904.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1938(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m904, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m678, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// m1986 yields TRUE or FALSE, and the ifinternalfunction maps that value to ifmethod
			// label 100 or 99. forceAllSolutions makes the chosen branch run now instead of
			// lazily; without it the branch would never be evaluated, because the stream is not
			// kept.
			m1986(env, globals).flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(100, 99, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).forceAllSolutions();
			// The looked-up functions are combined below into the shape z1789(z1437(z1789(m834(x),
			// z115(list z11989))), z115(list z11991)), where x is the value bound to z11935. Both
			// p10 and p12 hold z1789, and p14 and p16 both hold z115.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p10 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p11 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p12 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
			// p13 is computed right away by applying m834 to the one-element argument list (x),
			// built by crossCons onto Compound.nil.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p13 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p14 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n5;
			// Cached argument list: the first call finds xxxxx.m1990 null, builds the one-element
			// list (z11989) and stores it. Later calls, from any instance, reuse that same
			// Compound.
			n5 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1990;
			if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1990 == null)
			{
				n5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11989, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1990 = n5;
			}
			// Builds from the inside out: z115 is applied to the cached list, that result and p13
			// form the two-element list (p13 z115-result) for p12, and p12's result is wrapped in
			// a one-element list for p11. For example, with x bound, p12 receives (m834(x)
			// z115(z11989)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p15 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) p11.apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) p12.apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) p13.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) p14.apply( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) n5, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p16 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n6;
			// Same lazy caching as n5, but in xxxxx.m1992 and built from z11991.
			n6 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1992;
			if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1992 == null)
			{
				n6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11991, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1992 = n6;
			}
			// The outer z1789 receives the two-element list (p15 z115(list z11991)), and its
			// result is the value returned by apply for the first rule.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) p10.apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) p15.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) p16.apply( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) n6, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Condition for the branch in m1938: TRUE when the head of m904 is a compound with functor
		/// xxxx.z1967 and exactly one argument, otherwise FALSE. The frame built by the match is
		/// thrown away; only success or failure counts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1986(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m904).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any result other than theEmptyStream counts as a match, even though the frame
			// holding the m14 binding is not used.
			if (( result = m1988( val, p9, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// result is cleared without being read; the answer comes only from the returned
				// constant.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Functor test: a non-null result from wfeFunctorCheckExpression is treated as a compound
		/// whose cdr is its argument list, and z11987 then checks the argument count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1988(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967)) != null)
			{
				// The cast relies on the functor check having returned a Compound; exp is
				// reassigned to that checked value before the cast.
				return z11987( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				// Wrong or missing functor: the empty stream marks a failed match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an argument list with exactly one element and binds xxxx.m14 to it in the given
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11987(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only when exp is non-empty and its cdr is Compound.nil. For example, (a) binds
			// m14 to a, while () fails on the first test and (a b) fails because its cdr (b) is
			// not nil.
			if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the frame that the caller receives; it is reassigned here
				// before being returned.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Branch run through ifmethod label 100. It binds m1946 to the_sexecuting(z1983, z1679)
		/// applied to (m904), forcing all solutions. It then tests the head of m1946 against the
		/// fifteen constants (m1952). When that test yields FALSE, label 15 falls back to a second
		/// test. The combined truth value finally selects ifmethod label 98 or 97.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11945(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1946, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1983, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m904).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// m1952 reads m1946, so the defineVariable above must run first.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p8 = m1952(env, globals);
			// Each truth value flows through call label 15 (z11947), which either passes it on or
			// replaces FALSE with the second test's result. The final ifinternalfunction then maps
			// it to ifmethod 98, which gives Compound.nil, or 97, which applies z1905.
			return p8.flatmap



				(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{env, globals})).flatmap(
				(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(98, 97, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals));
		}
		
		/// <summary>
		/// Tests whether the head of m1946 equals any of the fifteen constants checked by m1968 and
		/// the promise chain in call. It returns TRUE unless m1968 produced theEmptyStream, and
		/// FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1952(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1946).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from the empty frame; the constant tests add no bindings, so on
			// success the frame itself is returned.
			if (( result = m1968( val, p9, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Starts the chain of fifteen equality tests. The first test (m1970, against xxxxx.z11953)
		/// runs at once; the rest are deferred in a GenericPromise with label 14, which call
		/// unrolls one step at a time. Each step interleaves its own result with a promise for the
		/// next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1968(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the original frame for the promise state, so every deferred test matches from
			// the same starting frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p8 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleavedFlowable = null;
			interleavedFlowable = m1970( exp, cframe, env, globals);
			// The state array layout {exp, frame, env, globals} is what call cases 14 to 1 expect
			// at indices 0 to 3; changing its order would break every cast in those cases.
			return interleavedFlowable.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new System.Object[]{exp, p8, env, globals}));
		}
		
		/// <summary>
		/// Last test in the chain, reached through call label 1: matches when exp equals
		/// xxxxx.z11967. No further promise follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1984(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// equalp compares by value, not by reference; a mismatch gives the empty stream, which
			// interleave treats as no solution from this step.
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11967) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 2, against xxxxx.m1966; like the others it returns the
		/// frame unchanged on a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11983(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1966) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 3, against xxxxx.z11965.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1982(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11965) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 4, against xxxxx.m1964.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11981(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1964) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 5, against xxxxx.z11963.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1980(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11963) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 6, against xxxxx.m1962.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11979(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1962) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 7, against xxxxx.z11961.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1978(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11961) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 8, against xxxxx.m1960. It is the eighth test in order,
		/// so an input equal to m1960 leaves the first seven steps as empty streams and matches
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11977(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1960) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 9, against xxxxx.z11959.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1976(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11959) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 10, against xxxxx.m1958.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11975(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1958) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 11, against xxxxx.z11957.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1974(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11957) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 12, against xxxxx.m1956.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11973(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1956) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 13, against xxxxx.z11955.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1972(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11955) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Test reached through call label 14, against xxxxx.m1954; it is the first of the deferred
		/// tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11971(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1954) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// First test of the chain, run at once by m1968, against xxxxx.z11953.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1970(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11953) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Called through label 15 for each truth value from m1952. A non-FALSE value is returned
		/// as it is. FALSE leads to a second test: m986 applied to the result of z11949 on (m1946
		/// m1950), mapped to FALSE or TRUE by ifmethod 96 and 95, then normalized by label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11947(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A value that is still symbolic cannot be used as a condition, so evaluation stops
			// with UnknownErrorException instead of picking a branch.
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Identity comparison: only the Globals.FALSE instance itself counts as false, so any
			// other value, including another object that might print as false, takes the
			// pass-through branch.
			if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The argument list (m1946 m1950) is built by chained crossCons onto Compound.nil.
				// z11949's result is wrapped in a one-element list for m986, and the
				// ifinternalfunction turns m986's truth value into the FALSE or TRUE constant from
				// ifmethod 96 or 95.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m986).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11949).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1946).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1950).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(96, 95, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Final step of the fallback test, run through call label 0: throws on a symbolic value as
		/// z11947 does, maps the FALSE instance to Globals.FALSE, and returns anything else
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1948(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Condition for ifmethod label 99: TRUE when the head of m904 passes AMHelper.isType for
		/// type xxxx.z11943, otherwise FALSE. Label 99 feeds this into ifmethod 94 or 93.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1942(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m904).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame p9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes PairFrame.nil straight in; the local p9 holds the same value but is not used.
			if (( result = m1944( val, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Type test only: on success it returns the incoming frame unchanged, and on failure the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1944(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression is passed to isType together with env and globals, so the outcome may
			// depend on the current bindings as well as the value.
			if ( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11943, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr, env, globals) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// First rule matcher for m1934: requires functor xxxx.m526, then lets m1936 check for
		/// exactly one argument and bind it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11937(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same pattern as m1988: a non-null result is cast to Compound and its cdr is taken as
			// the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
			{
				return m1936( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds xxxx.z11935 to the single argument. That binding is what m1938 and its branches
		/// read as the input value x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1936(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same arity check as z11987: succeeds only for a one-element list. For example, m526
			// applied to a and b fails here, and the whole call returns Compound.nil.
			if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Stores exp.car, the argument itself rather than a list around it, so z11935 can
				// later be wrapped with crossCons into an argument list.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatches deferred work by label. GenericInternalFunction and GenericPromise call back
		/// here with their label and state array. Label 15 and label 0 receive {env, globals} plus
		/// the stream element in arg. Labels 14 to 1 receive {exp, frame, env, globals} and ignore
		/// arg. An unknown label gives null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 15 comes from z11945's flatmap; arg is the TRUE or FALSE value produced by
				// m1952.
				case 15:result = z11947(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
				// Labels 14 down to 2 each run one equality test and interleave it with a promise
				// for the next lower label. This lets alternatives be pulled lazily, one after
				// another.
				case 14:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p10 = z11971((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					// The state is copied into a new array with the same order, so the next label
					// sees the same exp and starting frame.
					return p10.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 13:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p11 = m1972((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p11.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 12:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p12 = z11973((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p12.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 11:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p13 = m1974((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p13.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 10:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p14 = z11975((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p14.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 9:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p15 = m1976((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p15.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p16 = z11977((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p16.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 7:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p17 = m1978((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p17.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 6:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p18 = z11979((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p18.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p19 = m1980((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p19.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 4:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p20 = z11981((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p20.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p21 = m1982((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p21.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new System.Object[]{state[0], state[1], state[2], state[3]}));
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p22 = z11983((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					return p22.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new System.Object[]{state[0], state[1], state[2], state[3]}));
				// Label 1 ends the chain: its test result is returned without another promise, so
				// the chain has fifteen tests in total, counting m1970.
				case 1:result = m1984((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
				// Label 0 comes from the last flatmap in z11947 and normalizes the fallback test's
				// value.
				case 0:result = m1948(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
			}
			// Only cases 15, 1 and 0 reach here; the other known labels return directly from their
			// case.
			return result;
		}
		
		/// <summary>
		/// Runs the branch chosen by an ifinternalfunction created with env and globals. Labels 100
		/// and 99 come from m1938, 98 and 97 from z11945, 96 and 95 from z11947, and 94 and 93 from
		/// label 99. Labels not listed return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 99 runs the type test of m1942, and its truth value selects label 94 or
				// 93.
				case 99:result = m1942(env, globals).flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(94, 93, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals)); break;
				// Label 100 runs the constant-membership branch, including its fallback test.
				case 100:result = z11945(env, globals); break;
				case 97:
					// Labels 97 and 94 do the same work: they apply z1905 to the one-element list
					// (z11939), cached in xxxxx.m1940. Whichever label runs first builds the list,
					// and the other reuses it.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p23 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1905);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n7;
					n7 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940;
					if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940 == null)
					{
						n7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11939, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940 = n7;
					}
					return p23.apply( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) n7, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				// Label 98 gives Compound.nil; since m1938 drops the branch result, its effect is
				// only to end that branch.
				case 98:result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; break;
				// Labels 95 and 96 turn m986's truth value in z11947 back into the plain TRUE and
				// FALSE constants that m1948 then normalizes.
				case 95:result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
				case 96:result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
				case 93:result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; break;
				// Same z1905 call as label 97, reached from the type-test branch instead of the
				// membership branch.
				case 94:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable p24 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1905);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n8;
					n8 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940;
					if ((object) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940 == null)
					{
						n8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11939, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1940 = n8;
					}
					return p24.apply( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) n8, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Reached by labels 99, 100, 98, 95, 96 and 93, and by any label not listed, which
			// returns null.
			return result;
		}
	}
}

/*
 * Pattern matchers over parsed s-expressions: each one walks a keyword-headed form such as (Equals
 * (Id name) value) and adds bindings to a Frame. It returns that frame as a one-result Flowable,
 * or KStream.theEmptyStream when the shape does not fit. Steps are chained by flatmap over a
 * GenericInternalFunction that carries the matcher, an integer label and a state array. The stream
 * hands each frame back to call(label, state, arg), which casts state and arg back and resumes at
 * the labelled step. So the state layout written by each step must agree with the casts in the
 * matching call case.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
	public partial class StreamClosure : ClosureAtom
	{
		public partial class EnvironmentMatcher2 : SchMatcherFunc
		{
			/// <summary>
			/// Binds TheAssign to the whole expression with no shape check, so it succeeds with the
			/// extended frame.
			/// </summary>
			public Flowable BindTheAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TheAssign, (Flowable)exp));
				return cframe;
			}

			public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The functor check yields null when exp is not an Equals form; otherwise the
				// form's cdr is its argument list.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null) {
					return MatchEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Matches the first argument as an Id form, then flatmap resumes each resulting frame
			/// at label 0, which binds Assign1 through BindAssign1 to the remaining arguments.
			/// State holds the rest, env and globals in the order call case 0 reads them. With no
			/// arguments the match fails.
			/// </summary>
			public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					Flowable c = MatchId(exp.car, cframe, env, globals);
					EnvironmentMatcher2 d = this;
					int e = 0;
					object[] b = new object[3];
					b[0] = exp.cdr;
					b[1] = env;
					b[2] = globals;
					return c.flatmap(new GenericInternalFunction(d, e, b));
				} else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindAssign1(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The test fails unless exp is exactly a one-element list: (x) passes, () and (x
				// y) do not.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.Assign1, (Flowable)exp.car));
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null) {
					return MatchIdArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// a starts true when exp is not exactly one element, which sends control to the
				// failure branch.
				bool a = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!a) {
					// If VarName is already bound, the new name must be equalp to the bound one,
					// so the same name seen twice matches and a different one fails; otherwise the
					// name is bound here.
					a = cframe.getValue(ParserSymbols.VarName) != null;
					if (a) {
						a = cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car);
						if (!a) {
							return KStream.theEmptyStream;
						}
						exp = exp.cdr;
					} else {
						cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, (Flowable)exp.car));
						exp = exp.cdr;
						
					}
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Resumption point for flatmap continuations: arg is the frame produced by the
			/// previous step and state is the array captured when the continuation was built. A
			/// label with no case returns null.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable a = null;
				switch (label) {
					case 5:
						a = z1269097(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					case 4:
						a = m269098((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					case 3:
						a = z1269099(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
					case 2:
						a = m269100((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					case 1:
						a = BindTheAssign((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					case 0:
						a = BindAssign1((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				return a;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return m269134(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Matches (ExpList (Equals (Id name) value...)), binding NewVarName to name and Value to
		/// the values after the Id form.
		/// </summary>
		[Serializable]
		public class ExpListMatcher : SchMatcherFunc
		{
			/// <summary>
			/// The methods shown take env as a parameter, which hides this field inside them.
			/// </summary>
			private Environment env = null;
			public ExpListMatcher(Environment e) : base()
			{
				env = e;
			}

			public Flowable MatchExpList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ExpList)) != null) {
					return MatchExpListArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchExpListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// ExpList must have exactly one argument, and that argument must itself be an
				// Equals form.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					return MatchEquals(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null) {
					return MatchEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					// MatchId yields at most one frame; label 0 resumes it in MatchRest with the
					// arguments after the Id form.
					Flowable c = MatchId(exp.car, cframe, env, globals);
					ExpListMatcher d = this;
					int e = 0;
					object[] b = new object[3];
					b[0] = exp.cdr;
					b[1] = env;
					b[2] = globals;
					return c.flatmap(new GenericInternalFunction(d, e, b));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindValueSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindValueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// Value is bound to a segment over the whole remaining list, so (Equals (Id x) 1
				// 2) binds Value to the segment 1 2, and an empty rest gives an empty segment.
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Value,(Flowable)new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null) {
					return BindNewVarName(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindNewVarName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Unlike EnvironmentMatcher2.MatchIdArgs, an existing NewVarName binding is not
				// compared here.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.NewVarName, (Flowable)exp.car));
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable a = null;
				switch (label) {
					case 0:
						a = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				return a;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpList(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Matches (Equals (Id name) value) with a single value and binds VarName3 to name. It
		/// keeps the frame only if the EqualVariableNames function in the environment does not
		/// answer FALSE for VarName, ScopedName and VarName3.
		/// </summary>
		[Serializable]
		public class VariableEqualityMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public VariableEqualityMatcher(Environment e) : base()
			{
				env = e;
			}

			public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null) {
					return MatchEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					// Id matching and the predicate run first; label 1 then checks that exactly
					// one value follows. Example: (Equals (Id a) b) binds VarName3 to a and runs
					// the test, then CheckSingleRest sees (b) and returns the frame; (Equals (Id
					// a) b c) fails there.
					Flowable c = MatchId(exp.car, cframe, env, globals);
					VariableEqualityMatcher d = this;
					int e = 1;
					object[] b = new object[3];
					b[0] = exp.cdr;
					b[1] = env;
					b[2] = globals;
					return c.flatmap(new GenericInternalFunction(d, e, b));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckSingleRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The empty branch lets both the empty and the longer-than-one cases fall through
				// to the failure return.
				if (exp == Compound.nil || exp.cdr != Compound.nil) {
				} else {
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null) {
					return MatchIdArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					return TestEqualVariables(BindVarName3(exp.car, cframe, env, globals), env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Filters a match result through the predicate, with the frame adjoined to env so the
			/// predicate's arguments resolve against the new bindings. An empty result, or a single
			/// result equal to Globals.FALSE, rejects the match; any other single result passes
			/// matchresult through unchanged. A multi-valued result is flatmapped through label 0,
			/// which yields matchresult once per non-FALSE value.
			/// </summary>
			public Flowable TestEqualVariables(Flowable matchresult, Environment env, Globals globals)
			{
				Flowable a;
				// Checked first because the cast to Frame below only holds for a real frame, not
				// the empty stream.
				bool b = matchresult != KStream.theEmptyStream;
				if (!b) {
					return KStream.theEmptyStream;
				} else {
					a = null;
					a = EvaluateEqualVariableNames(env.adjoin((Frame)matchresult), globals);
					b = (a != KStream.theEmptyStream);
					if (!b) {
						a = KStream.theEmptyStream;
					} else {
						b = !a.isSingletonStream();
						if (!b) {
							b = a == Globals.FALSE;
							if (!b) {
								a = matchresult;
							} else {
								a = KStream.theEmptyStream;
							}
						} else {
							Flowable d = a;
							VariableEqualityMatcher e = this;
							int f = 0;
							object[] c = new object[1];
							c[0] = matchresult;
							a = d.flatmap(new GenericInternalFunction(e, f, c));
						}
					}
					return a;
				}
			}

			public Flowable EvaluateEqualVariableNames(Environment env, Globals globals)
			{
				// Calls the EqualVariableNames value with the list (VarName ScopedName VarName3),
				// built right to left by crossCons onto nil; apply gets null as its second
				// argument.
				return env.lookupVariable(ParserSymbols.EqualVariableNames).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.ScopedName).crossCons(env.lookupVariable(ParserSymbols.VarName3).crossCons((Flowable)Compound.nil))), null, globals);
			}
			public Flowable BindVarName3(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Same bind-first-or-require-equalp rule as EnvironmentMatcher2 uses for VarName,
				// here for VarName3.
				bool a = cframe.getValue(ParserSymbols.VarName3) != null;
				if (!a) {
					cframe = cframe.addBinding(new Binding(ParserSymbols.VarName3, (Flowable)exp));
				} else {
					a = cframe.getBinding(ParserSymbols.VarName3).firstValue().equalp(exp);
					if (!a) {
						return KStream.theEmptyStream;
					}
				}
				return cframe;
			}

			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable a = null;
				switch (label) {
					case 1:
						a = CheckSingleRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
					case 0:
						// Label 0 filters predicate values: anything but FALSE keeps the frame
						// saved in state.
						if (arg != Globals.FALSE) {
							a = (Flowable)state[0];
						} else {
							return KStream.theEmptyStream;
						}
					break;
				}
				return a;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEquals(exp, cframe, env, globals);
			}
		}

		[Serializable]
		public partial class EqualsMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EqualsMatcher(Environment e) : base()
			{
				env = e;
			}

			public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null) {
					return MatchEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) {
					// The first argument goes to m268984, and each resulting frame resumes at
					// label 1 of call with the remaining arguments, env and globals.
					Flowable c = m268984(exp.car, cframe, env, globals);
					EqualsMatcher d = this;
					int e = 1;
					object[] b = new object[3];
					b[0] = exp.cdr;
					b[1] = env;
					b[2] = globals;
					return c.flatmap(new GenericInternalFunction(d, e, b));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts exactly one remaining argument, passing that element through m268986 and
				// its result through m268988.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					return m268988(m268986(exp.car, cframe, env, globals), env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
		}

	}

}

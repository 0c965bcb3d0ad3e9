/*
 * Rewrites matched expression forms into new expressions, using closures looked up by name in an
 * environment. The item closure binds its argument against a pattern and then tries two shapes in
 * turn. The first is a nested form whose pieces are matched by a chain of small matchers joined
 * with flatmap; the second is a plain two-argument form. Each matcher returns a Frame on success
 * or KStream.theEmptyStream on failure, and call resumes the chain by label. The bindings of the
 * first match are adjoined to the environment, and a branch in ifmethod builds the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{

    /// <summary>
    /// Matchers and continuations are dispatched by integer label, so each label passed to
    /// GenericInternalFunction or ifinternalfunction must have a case in call or ifmethod.
    /// </summary>
    [Serializable]
	public class ASPTypeLibrary_IResponseDictionary_Item:ClosureAtom
	{
		public ASPTypeLibrary_IResponseDictionary_Item(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;

			// mmpat binds the incoming args against xxxx.z14265 in this closure's environment, and
			// applyRules reads that binding back.
			env = MUtils.mmpat(xxxx.z14265, args, this.env);
			return applyRules(env,  globals);
		}

		public Flowable applyRules(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is inspected.
			Sexp exp = env.lookupVariable(xxxx.z14265).getHead();
			Flowable s = null;
			Frame result = PairFrame.nil;
			// The first form is tried before the second, and each attempt is given the empty frame
			// held in result.
			if ((object)(s = matchFirstForm(exp, result, env,  globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; adjoining it makes its
				// bindings visible to the lookups in ifmethod.
				env = env.adjoin((Frame) s.getHead());
				// The value of xxxx.m4406 is passed through ifinternalfunction with labels 308 and
				// 307, both handled in ifmethod.
				return env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(308, 307, this, env, globals));
			}
			if ((object)(s = matchSecondForm(exp, result, env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(310, 309, this, env, globals));
			}
			s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When neither form matches, the result is Compound.nil rather than an exception.
			return Compound.nil;
		}

		/// <summary>
		/// A non-null result from the functor check for xxxx.z14279 counts as a match, and its cdr
		/// is treated as the argument list.
		/// </summary>
		public Flowable matchSecondForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return bindSecondFormArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindSecondFormArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// (z14279 X Y) binds xxxx.z14247 to X and xxxx.z14407 to Y; one argument or three
			// yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first form is a compound headed by xxxx.m4288, and its arguments are matched in
		/// sequence.
		/// </summary>
		public Flowable matchFirstForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
			{
				return matchFirstFormArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchFirstFormArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != Compound.nil)
			{
				// The first argument must be a target call; on success call resumes with label 1,
				// passing the remaining arguments to matchRestForms. An empty argument list fails.
				return matchTargetCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchRestForms(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != Compound.nil)
			{
				// For example, (m4288 (z14279 A B) (z14285 C) D E) binds z14391=A, m4392=B and
				// m4396=C, and binds m4400 to a segment over (D E). (m4288 (z14279 A B)) alone
				// fails here because nothing follows.
				return matchSingleForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindRemainder(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return bindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable bindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any leftover list is wrapped in a SegmentAtom and bound to xxxx.m4400; an empty
			// leftover still succeeds, giving a segment over Compound.nil.
			return cframe = cframe.addBinding(new Binding(xxxx.m4400, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable matchSingleForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
			{
				return bindSingleFormArg(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindSingleFormArg(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// (z14285 C) binds xxxx.m4396 to C; no arguments or more than one fails.
			if ((object) exp != Compound.nil && (((object) exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(xxxx.m4396, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same functor check as matchSecondForm, but this match is nested inside the
		/// first form and binds different names.
		/// </summary>
		public Flowable matchTargetCall(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
			{
				return bindTargetCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindTargetCallArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds the two arguments to xxxx.z14391 and xxxx.m4392 in that order; any other count
			// fails.
			if (exp.Length() == 2)
			{
				cframe = cframe  .addBinding(new Binding(xxxx.z14391, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m4392, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// state holds the remaining argument list, the environment and globals in that order, and
		/// arg is the frame from the previous matcher. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = matchRestForms((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;

				case 0:
					result = bindRemainder((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Applies closures looked up by name to argument lists built with crossCons, reading the
		/// bindings adjoined in applyRules. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Works like 310, but wraps the result with xxxx.m4312 alongside xxxx.z14313
				// applied to a one-element list, which is created on first use and cached in
				// xxxxx.z14403.
				case 309:
					result = env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14313).apply(xxxxx.z14403 ?? (xxxxx.z14403 = new Compound(xxxxx.z11067, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					break;

				// Applies xxxx.z14301 to the value the second form bound to xxxx.z14247.
				case 310:
					result = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
					break;

				// Works like 308, except that its first argument gets the m4312 wrapping used in
				// 309.
				case 307:
					result = env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14313).apply(xxxxx.z14403 ?? (xxxxx.z14403 = new Compound(xxxxx.z11067, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					break;

				// Calls xxxx.z14307 with two values: xxxx.z14301 applied to z14391, and xxxx.m4404
				// applied to the result of xxxx.z14405 on an empty list together with m4396.
				case 308:
					result = env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					break;
			}
			return result;
		}
	}

    /// <summary>
    /// Given exactly one argument, builds a fixed expression from closures found in its captured
    /// environment.
    /// </summary>
    [Serializable]
	public class ASPTypeLibrary_Server:ClosureAtom
	{
		public ASPTypeLibrary_Server(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;

			Flowable s = bindArgument(args, env, globals);
			if ((object)s == KStream.theEmptyStream)
			{
				// Any argument count other than one raises this exception instead of returning an
				// empty result.
				throw new Exception("Map out the language");
			}
			// The bindings are adjoined to this.env, the environment captured at construction, not
			// to the local env.
			env = this.env.adjoin((Frame) s.getHead());
			// xxxx.m4248 receives four results of xxxx.z14249: two on constant lists, and two on a
			// constant paired with an application of xxxx.m4256 or xxxx.m4378. Each constant
			// compound is created on first use and reused afterward.
			return env.lookupVariable(xxxx.m4248).apply(env.lookupVariable(xxxx.z14249).apply(xxxxx.m4252 ?? (xxxxx.m4252 = new Compound(xxxxx.m4250, new Compound(xxxxx.z14251, Compound.nil))), null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply(xxxxx.z14887 ?? (xxxxx.z14887 = new Compound(xxxxx.m178, new Compound(xxxxx.m4886, Compound.nil))), null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z14255).crossCons(env.lookupVariable(xxxx.m4256).apply(xxxxx.m4258 ?? (xxxxx.m4258 = new Compound(xxxxx.z14257, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z14249).apply(((Sexp) xxxxx.z1181).crossCons(env.lookupVariable(xxxx.m4378).apply(xxxxx.m4888 ?? (xxxxx.m4888 = new Compound(xxxxx.m4886, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
		}

		public Flowable bindArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame s = PairFrame.nil;
			// Builds a fresh frame that binds xxxx.z14247 to the single argument.
			if ((((object) exp != Compound.nil) && ((object) exp.cdr == Compound.nil)))
			{
				s = s.addBinding(new Binding(xxxx.z14247, exp.car));
				return s;
			}
			return KStream.theEmptyStream;
		}
	}
}

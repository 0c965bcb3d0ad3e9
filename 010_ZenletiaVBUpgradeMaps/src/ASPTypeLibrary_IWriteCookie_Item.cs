/*
 * Rewrites one input expression into a new one by trying five pattern rules in a fixed order.
 * apply binds the call arguments under the pattern z14265, and mbody takes the head of that
 * binding as the subject and asks matchRule1 through matchRule5 in turn for a stream of binding
 * frames. The first rule whose stream is not KStream.theEmptyStream wins, and its first frame is
 * adjoined to the environment so the chosen branch can look up functions and bound pieces of the
 * subject to build the result. Multi-step matches chain through flatmap with
 * GenericInternalFunction labels 0 to 7, which come back through call; ifinternalfunction labels
 * 291 to 294 come back through ifmethod. If no rule matches, the result is Compound.nil.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.VBUpgrade.Maps {
[System.Serializable()]
public class ASPTypeLibrary_IWriteCookie_Item: 
	ClosureAtom
{
	/// <summary>
	/// The captured environment is handed to ClosureAtom and is what apply later reads as env; this
	/// class declares no fields of its own.
	/// </summary>
	public ASPTypeLibrary_IWriteCookie_Item(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
	{
	}

	public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
		// mmpat matches the whole argument list against the pattern z14265 in the captured env,
		// and the environment it returns holds the binding that mbody reads its subject from.
		newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z14265, args, env);
		return mbody(newenv, globals);
	}

	/// <summary>
	/// Tries the rules in order. Each matchRuleN returns either KStream.theEmptyStream or a stream
	/// whose head is a Frame of pattern bindings, so the order of this else-if chain sets priority
	/// when two rules could both match. Only the first frame of a matching stream is used, even if
	/// the stream holds more.
	/// </summary>
	public Flowable mbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The subject is the head of whatever was bound to z14265, so anything after that head in
		// the binding plays no part here.
		Sexp subject = env.lookupVariable(xxxx.z14265).getHead();
		Flowable result1 = null;
		// Every rule attempt starts from this same empty frame, so bindings made during a failed
		// rule never carry into the next rule.
		Frame cframe = PairFrame.nil;

		// Rule 1: the subject itself is a z14279 form with exactly two arguments, bound to z14247
		// and z14407.
		if ((result1 = matchRule1(subject, cframe, env, globals)) != KStream.theEmptyStream) {
			// Extending env with the rule's frame lets the lookups below see z14247 and the other
			// bindings made by the match.
			env = env.adjoin((Frame) result1.getHead());
			Flowable callFn = env.lookupVariable(xxxx.m4312);
			// z14301 is applied to a one-element list holding the value bound to z14247; each
			// crossCons(Compound.nil) wraps one value into a single-element argument list.
			Flowable targetExp = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
			Flowable literalFn = env.lookupVariable(xxxx.z14313);
			Compound literalArgs;
			// The one-element list holding xxxxx.z11083 is built on first use and stored in
			// xxxxx.z14561, so later calls reuse that same Compound; rules 1, 2 and 4 all go
			// through this cache.
			if (xxxxx.z14561 != null) literalArgs = xxxxx.z14561; else {
				literalArgs = new Compound(xxxxx.z11083, Compound.nil);
				xxxxx.z14561 = literalArgs;
			}
			// The result is callFn applied to the two-element list (converted target, literal
			// result); the second bound argument z14407 does not appear in this output.
			return callFn.apply(targetExp.crossCons(literalFn.apply(literalArgs, null, globals).crossCons(Compound.nil)), null, globals);
		} else if ((result1 = matchRule2(subject, cframe, env, globals)) != KStream.theEmptyStream) {
			// Rule 2: m4568 whose first argument is a two-argument z14279 form and which has
			// exactly one more argument, bound to z14565. Example: (m4568 (z14279 a b) c) binds
			// z14247=a, z14407=b, z14565=c.
			env = env.adjoin((Frame) result1.getHead());
			Flowable wrapFn = env.lookupVariable(xxxx.z14569);
			Flowable callFn = env.lookupVariable(xxxx.m4312);
			Flowable targetExp = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
			Flowable literalFn = env.lookupVariable(xxxx.z14313);
			Compound literalArgs;
			if (xxxxx.z14561 != null) literalArgs = xxxxx.z14561; else {
				literalArgs = new Compound(xxxxx.z11083, Compound.nil);
				xxxxx.z14561 = literalArgs;
			}
			// Builds the same inner call as rule 1, then applies wrapFn to a two-element list:
			// that call and z14301 applied to the extra argument z14565.
			return wrapFn.apply(callFn.apply(targetExp.crossCons(literalFn.apply(literalArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14565).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		} else if ((result1 = matchRule3(subject, cframe, env, globals)) != KStream.theEmptyStream) {
			// Rule 3: m4568 wrapping an m4288 form, which holds a z14279 form whose second and
			// last argument is m4270 around exactly z11067, then a one-argument z14285 form bound
			// to z14577, then any remaining arguments as the segment m4400; the outer form needs
			// exactly one more argument, bound to z14583.
			env = env.adjoin((Frame) result1.getHead());
			// m4406 is flatmapped over an ifinternalfunction carrying labels 292 and 291, which
			// re-enter ifmethod with this env; that stream and m4404 applied to (z14405(), z14583)
			// are the two arguments given to z14569.
			return env.lookupVariable(xxxx.z14569).apply(env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(292, 291, this, env, globals)).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.z14583).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		} else if ((result1 = matchRule4(subject, cframe, env, globals)) != KStream.theEmptyStream) {
			// Rule 4: m4288 whose first argument is a two-argument z14279 form, followed by a
			// z14285 form with no arguments, followed by any remaining arguments collected as the
			// segment z14593.
			env = env.adjoin((Frame) result1.getHead());
			Flowable wrapFn = env.lookupVariable(xxxx.z14311);
			Flowable callFn = env.lookupVariable(xxxx.m4312);
			Flowable targetExp = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
			Flowable literalFn = env.lookupVariable(xxxx.z14313);
			Compound literalArgs;
			if (xxxxx.z14561 != null) literalArgs = xxxxx.z14561; else {
				literalArgs = new Compound(xxxxx.z11083, Compound.nil);
				xxxxx.z14561 = literalArgs;
			}
			// wrapFn receives a one-element list holding only the inner call; nothing from the
			// index or segment is passed on.
			return wrapFn.apply(callFn.apply(targetExp.crossCons(literalFn.apply(literalArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		} else if ((result1 = matchRule5(subject, cframe, env, globals)) != KStream.theEmptyStream) {
			// Rule 5: same shape as rule 4, except the z14285 form must hold exactly one argument,
			// bound to m4600; since rule 4 needs zero there, the two never both match. Example:
			// (m4288 (z14279 a b) (z14285 i) x y) binds z14247=a, z14407=b, m4600=i and z14593 to
			// the segment (x y).
			env = env.adjoin((Frame) result1.getHead());
			// The result is whatever flatmap over m4406 yields through ifmethod labels 294 and
			// 293; no wrapper function is applied afterwards.
			return env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(294, 293, this, env, globals));
		} else {
			result1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When no rule matches, the empty list is returned, not the empty stream.
			return Compound.nil;
		}
	}

	/// <summary>
	/// Each matcher opens with wfeFunctorCheckExpression, which returns null when the expression
	/// does not pass the check against the given functor; otherwise the result's cdr is treated as
	/// the argument list. An empty stream at any step leaves the rule with no frame.
	/// </summary>
	public Flowable matchRule5(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) {
			return matchRule5Args(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// The first argument must match the target form; each resulting frame is then continued by
	/// label 7 (matchRule5Rest) on the remaining arguments, with the remaining list, env and
	/// globals carried in the state array.
	/// </summary>
	public Flowable matchRule5Args(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule5Target(exp.car, cframe, env, globals);
			return newcframes.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// At least one argument must follow the target; it must be a z14285 form, and label 6 then
	/// binds everything after it as a segment.
	/// </summary>
	public Flowable matchRule5Rest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule5Index(exp.car, cframe, env, globals);
			return newcframes.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule5Segment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return bindRule5Segment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// The remaining list, empty or not, is bound whole to z14593 as a SegmentAtom, so this step
	/// never fails.
	/// </summary>
	public Flowable bindRule5Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Binding(xxxx.z14593, new SegmentAtom(exp, Compound.nil)));
	}

	public Flowable matchRule5Index(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) {
			return matchRule5IndexArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// Exactly one argument is required: the condition rejects both an empty list and a list with a
	/// non-empty cdr. That sole element is bound to m4600.
	/// </summary>
	public Flowable matchRule5IndexArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(xxxx.m4600, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule5Target(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
			return matchRule5TargetArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule5TargetArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Length() must be exactly 2; the two elements are bound in order to z14247 and z14407, so
		// a one- or three-argument form fails.
		if ((exp.Length() == 2)) {
			cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// Rule 4 checks the same outer shape as rule 5 and differs only at the index step.
	/// </summary>
	public Flowable matchRule4(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) {
			return matchRule4Args(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule4Args(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule4Target(exp.car, cframe, env, globals);
			// Label 5 continues with matchRule4Rest on the arguments after the target.
			return newcframes.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule4Rest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule4Index(exp.car, cframe, env, globals);
			// Label 4 continues with matchRule4Segment on whatever follows the index form.
			return newcframes.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule4Segment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return bindRule4Segment(exp, exp, cframe, env, globals);
	}

	public Flowable bindRule4Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Rule 4 binds its trailing segment under the same name, z14593, as rule 5.
		return cframe = cframe.addBinding(new Binding(xxxx.z14593, new SegmentAtom(exp, Compound.nil)));
	}

	public Flowable matchRule4Index(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) {
			return matchRule4IndexArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule4IndexArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The z14285 form must have no arguments at all; any argument makes rule 4 fail and leaves
		// the subject to rule 5.
		if ((exp == Compound.nil)) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable matchRule4Target(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
			return matchRule4TargetArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule4TargetArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp.Length() == 2)) {
			cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// Rule 3 matches three nested levels: m4568 around m4288 around z14279.
	/// </summary>
	public Flowable matchRule3(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null) {
			return matchRule3Args(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Args(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule3Call(exp.car, cframe, env, globals);
			// Label 3 continues with matchRule3Rest on the outer form's remaining arguments once
			// the nested m4288 form has matched.
			return newcframes.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Rest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The outer m4568 form must have exactly one argument after the nested form; it is bound
		// to z14583.
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(xxxx.z14583, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Call(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) {
			return matchRule3CallArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3CallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule3Target(exp.car, cframe, env, globals);
			// Label 2 continues with matchRule3CallRest on the m4288 form's arguments after the
			// target.
			return newcframes.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3CallRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule3Index(exp.car, cframe, env, globals);
			// Label 1 binds everything after the index form as the segment m4400.
			return newcframes.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Segment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return bindRule3Segment(exp, exp, cframe, env, globals);
	}

	public Flowable bindRule3Segment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Unlike rules 4 and 5, the trailing segment here is bound under m4400.
		return cframe = cframe.addBinding(new Binding(xxxx.m4400, new SegmentAtom(exp, Compound.nil)));
	}

	public Flowable matchRule3Index(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) {
			return matchRule3IndexArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3IndexArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly one argument, bound to z14577; ifmethod cases 291 and 292 read it.
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(xxxx.z14577, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Target(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
			return matchRule3TargetArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// Unlike the other target matchers, only the first element is bound (to z14247); the second
	/// must match the literal form instead of being bound, so z14407 stays unbound in rule 3.
	/// </summary>
	public Flowable matchRule3TargetArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		};
		// After the first element is consumed, exactly one must remain.
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			return matchRule3Literal(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3Literal(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4270)) != null) {
			return matchRule3LiteralArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule3LiteralArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Succeeds only when m4270 holds exactly one argument that is equalp to xxxxx.z11067; no
		// binding is added, so the incoming frame is returned unchanged.
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil) || !exp.car.equalp(xxxxx.z11067))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Rule 2 shares the outer functor m4568 with rule 3 but needs a z14279 form as first argument
	/// where rule 3 needs m4288, so it is tried first without overlap.
	/// </summary>
	public Flowable matchRule2(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null) {
			return matchRule2Args(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule2Args(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(exp == Compound.nil)) {
			Flowable newcframes = matchRule2Target(exp.car, cframe, env, globals);
			// Label 0 continues with matchRule2Rest on the arguments after the target.
			return newcframes.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule2Rest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly one argument must follow the target; it becomes z14565, read by the rule 2
		// branch of mbody.
		if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(xxxx.z14565, exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule2Target(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
			return matchRule2TargetArgs(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule2TargetArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp.Length() == 2)) {
			cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}

	/// <summary>
	/// Rule 1 has a single level: the subject itself must be the two-argument z14279 form.
	/// </summary>
	public Flowable matchRule1(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
			return matchRule1Args(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		};
	}

	public Flowable matchRule1Args(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp.Length() == 2)) {
			cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return KStream.theEmptyStream;
		};
	}


  /// <summary>
  /// Continuation for GenericInternalFunction: label selects the next matching step, arg is the
  /// frame produced by the previous step, and state holds the remaining list, environment and
  /// globals in that order, matching the object arrays built above. A label with no case returns
  /// null.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg) { 
    Flowable result = null;
    switch(label){
      case 7: result = matchRule5Rest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 6: result = matchRule5Segment((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 5: result = matchRule4Rest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 4: result = matchRule4Segment((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 3: result = matchRule3Rest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 2: result = matchRule3CallRest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 1: result = matchRule3Segment((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
      case 0: result = matchRule2Rest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
    }
    return result;}

  /// <summary>
  /// Continuation for ifinternalfunction: cases 291 and 292 serve rule 3 and read z14577, cases 293
  /// and 294 serve rule 5 and read m4600. Which case of each pair runs is chosen by
  /// ifinternalfunction, not here.
  /// </summary>
  public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
    Flowable result = null;
    switch(label){
      case 293:
            // Case 293 applies z14307 to two arguments: the m4312 call on the converted target and
            // the z11067 literal, and z14301 applied to m4600.
            Flowable valueWrapFn = env.lookupVariable(xxxx.z14307);
            Flowable valueCallFn = env.lookupVariable(xxxx.m4312);
            Flowable valueTarget = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
            Flowable valueLiteralFn = env.lookupVariable(xxxx.z14313);
            Compound valueLiteralArgs;
            // A second cache, xxxxx.z14403, holds the one-element list of z11067; it is built on
            // first use and shared by cases 291 and 293.
            if (xxxxx.z14403 != null) valueLiteralArgs = xxxxx.z14403; else {
        valueLiteralArgs = new Compound(xxxxx.z11067, Compound.nil);
              xxxxx.z14403 = valueLiteralArgs;
            }
            result = valueWrapFn.apply(valueCallFn.apply(valueTarget.crossCons(valueLiteralFn.apply(valueLiteralArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            break;
      case 294:
            // Case 294 skips the m4312 call: z14307 receives the converted z14247 and the
            // converted m4600 directly.
            result = env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            break;
      case 291:
            Flowable indexWrapFn = env.lookupVariable(xxxx.z14307);
            Flowable indexCallFn = env.lookupVariable(xxxx.m4312);
            Flowable indexTarget = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
            Flowable indexLiteralFn = env.lookupVariable(xxxx.z14313);
            Compound indexLiteralArgs;
            if (xxxxx.z14403 != null) indexLiteralArgs = xxxxx.z14403; else {
        indexLiteralArgs = new Compound(xxxxx.z11067, Compound.nil);
              xxxxx.z14403 = indexLiteralArgs;
            }
            // Same construction as case 293, but the second argument converts z14577 bound by rule
            // 3 instead of m4600.
            result = indexWrapFn.apply(indexCallFn.apply(indexTarget.crossCons(indexLiteralFn.apply(indexLiteralArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14577).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            break;
      case 292:
            // Case 292 mirrors case 294 for rule 3: converted z14247 and converted z14577, with no
            // m4312 call.
            result = env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14577).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            break;
    }
    return result;}
}}

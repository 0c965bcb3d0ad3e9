/*
 * Rewrites one call form into a new expression by trying four tree patterns, in order, against the
 * value that apply binds. apply binds the incoming arguments under xxxx.z14265 and passes the
 * environment to m5260. m5260 takes the head of that binding and calls each top-level matcher
 * (z15269, m5280, m5282, z15287) until one returns something other than the empty stream. Each
 * matcher checks a functor with WfeHelper and walks the argument list, adding bindings to a Frame.
 * Steps over several list items are chained through flatmap, and call sends each numbered
 * continuation to the next helper. The winning frame is adjoined to the environment, and the
 * output is built by applying functions looked up there.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable()]
	public class ASPTypeLibrary_Request_ServerVariables
		: ClosureAtom {
		public ASPTypeLibrary_Request_ServerVariables(Environment env)
			: base(env) {
		}
		/// <summary>
		/// Matches args against the pattern in xxxx.z14265 with MUtils.mmpat, then continues in
		/// m5260 with the resulting environment; the exp parameter is not read here.
		/// </summary>
		public override Flowable apply(Compound args ,Flowable exp, Globals globals) {
			Environment nenv = null;
			nenv = MUtils.mmpat(xxxx.z14265, args, env);
			return m5260(nenv, globals);
		}
		public Flowable m5260(Environment env ,Globals globals) {                 
			// Only the head of the bound value is matched; every matcher below works on this one
			// expression.
			Sexp exp = env.lookupVariable(xxxx.z14265).getHead();
			Flowable cstream = null;
			// cframe is never reassigned in this method, so each matcher starts again from the
			// empty frame and bindings from a failed attempt do not carry into the next one.
			Frame cframe = PairFrame.nil;
			// First pattern: an m4288 form whose first item is a two-argument z14279 and whose
			// second item is z14285 with no arguments; any further items are allowed. The result
			// is m4312 applied to z14301 of the first argument and to z14313 of a fixed one-item
			// list.
			if((cstream = z15269(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the matched frame puts z14247 and the other bindings in scope for the
				// lookups that build the result.
				env = env.adjoin((Frame) cstream.getHead());
				// The one-item list passed to z14313 is created on first use and stored in
				// xxxxx.z15271, so later calls reuse the same Compound.
				return env.lookupVariable(xxxx.m4312)
					.apply(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z14247)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14313)
					.apply(((xxxxx.z15271 != null) ? xxxxx.z15271 : (xxxxx.z15271 = new Compound(xxxxx.m5270, Compound.nil)))
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals);
			}
			else if((cstream = m5280(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Second pattern: the same shape as the first, but z14285 carries exactly one
				// argument, bound as z15119. Because the first pattern needs zero arguments there,
				// the two never both match. The first pattern's result becomes the first argument
				// of z14307, and z14301 of z15119 becomes the second.
				env = env.adjoin((Frame) cstream.getHead());
				return env.lookupVariable(xxxx.z14307)
					.apply(env.lookupVariable(xxxx.m4312)
					.apply(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z14247)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14313)
					.apply(((xxxxx.z15271 != null) ? xxxxx.z15271 : (xxxxx.z15271 = new Compound(xxxxx.m5270, Compound.nil)))
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z15119)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals);
			}
			else if((cstream = m5282(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Third pattern: a bare two-argument z14279 with no m4288 wrapper; it yields the
				// same expression as the first pattern.
				env = env.adjoin((Frame) cstream.getHead());
				return env.lookupVariable(xxxx.m4312)
					.apply(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z14247)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14313)
					.apply(((xxxxx.z15271 != null) ? xxxxx.z15271 : (xxxxx.z15271 = new Compound(xxxxx.m5270, Compound.nil)))
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals);
			}
			else if((cstream = z15287(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Fourth pattern: an m4568 form that holds a two-argument z14279 followed by
				// exactly one more item, bound as z14565. The core expression is wrapped by
				// z14569, together with z14301 of that item.
				env = env.adjoin((Frame) cstream.getHead());
				return env.lookupVariable(xxxx.z14569)
					.apply(env.lookupVariable(xxxx.m4312)
					.apply(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z14247)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14313)
					.apply(((xxxxx.z15271 != null) ? xxxxx.z15271 : (xxxxx.z15271 = new Compound(xxxxx.m5270, Compound.nil)))
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals)
					.crossCons(env.lookupVariable(xxxx.z14301)
					.apply(env.lookupVariable(xxxx.z14565)
					.crossCons(Compound.nil)
					,null
					,globals)
					.crossCons(Compound.nil))
					,null
					,globals);
			}
			// If no pattern matches, the method returns Compound.nil rather than the empty stream.
			cstream = PairFrame.nil; return Compound.nil;
		}
		/// <summary>
		/// Top-level matcher for the fourth pattern; it fails with the empty stream unless the
		/// functor is xxxx.m4568.
		/// </summary>
		public Flowable z15287(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null) {
				return m5286(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5286(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Matches the first argument with z15285, and label 4 resumes in z15283 with the
			// remaining arguments for each frame produced; an empty argument list fails.
			if(exp != Compound.nil) {
				return z15285(exp.car, cframe, env, globals)
				.flatmap (new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15283(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Succeeds only when exactly one item remains: for m4568(z14279(a, b), c) it binds
			// z14565 to c, while zero or two trailing items give the empty stream.
			if((exp) == Compound.nil || (exp.cdr) != Compound.nil) {
			}
			else {
				cframe = cframe.addBinding(new Binding(xxxx.z14565, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15285(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
				return m5284(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5284(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Requires exactly two arguments: z14279(a, b) binds z14247 to a and z14407 to b,
			// while z14279(a) or z14279(a, b, c) fails.
			Int64 c = exp.Length();
			if(c == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the third pattern, which checks z14279 at the top level rather than inside a
		/// wrapper.
		/// </summary>
		public Flowable m5282(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
				return z15281(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15281(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Same two-argument rule as m5284.
			Int64 c = exp.Length();
			if(c == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Top-level matcher for the second pattern; it uses the same m4288 functor check as
		/// z15269.
		/// </summary>
		public Flowable m5280(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) {
				return z15279(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15279(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// The first item must match m5274; label 3 continues with m5272 on the items after it.
			if(exp != Compound.nil) {
				return m5274(exp.car, cframe, env, globals)
				.flatmap (new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5272(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Matches the second item with z15277; label 2 then hands whatever follows to z15275.
			if(exp != Compound.nil) {
				return z15277(exp.car, cframe, env, globals)
				.flatmap (new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15275(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			return m5278(exp, exp, cframe, env, globals);
		}
		public Flowable m5278(Compound exp ,Compound iseg ,Frame cframe ,Environment env ,Globals globals) {
			// Binds z15123 to a segment over every remaining item, so any tail is accepted,
			// including none: for a tail (x y) the segment spans x and y.
			return cframe = cframe.addBinding(new Binding(xxxx.z15123, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable z15277(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) {
				return m5276(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5276(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Accepts exactly one argument and binds it to z15119; z14285() and z14285(a, b) both
			// fail.
			if((exp) == Compound.nil || (exp.cdr) != Compound.nil) {
			}
			else {
				cframe = cframe.addBinding(new Binding(xxxx.z15119, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5274(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
				return z15273(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15273(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Same two-argument rule as m5284.
			Int64 c = exp.Length();
			if(c == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Top-level matcher for the first pattern.
		/// </summary>
		public Flowable z15269(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) {
				return m5268(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5268(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Label 1 continues in z15261 with the items after the first.
			if(exp != Compound.nil) {
				return z15263(exp.car, cframe, env, globals)
				.flatmap (new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15261(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Label 0 continues in m5264, which captures the remaining tail.
			if(exp != Compound.nil) {
				return m5266(exp.car, cframe, env, globals)
				.flatmap (new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5264(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			return z15267(exp, exp, cframe, env, globals);
		}
		public Flowable z15267(Compound exp ,Compound iseg ,Frame cframe ,Environment env ,Globals globals) {
			// Same tail capture as m5278, binding z15123.
			return cframe = cframe.addBinding(new Binding(xxxx.z15123, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable m5266(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) {
				return z15265(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15265(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// z14285 must have no arguments here; this is what keeps the first pattern apart from
			// the second.
			if(exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z15263(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) {
				return m5262(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m5262(Compound exp ,Frame cframe ,Environment env ,Globals globals) {
			// Same two-argument rule as m5284.
			Int64 c = exp.Length();
			if(c == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher: state holds the rest list, environment and globals saved when
		/// the flatmap step was built, and arg is the frame so far, which becomes cframe for the
		/// next helper. Labels 0 to 4 must match the numbers passed to GenericInternalFunction; any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label ,object[] state ,Sexp arg) { 
			Flowable k = null; 
			switch(label) {
			case 4:
				k = z15283((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			case 3:
				k = m5272((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			case 2:
				k = z15275((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			case 1:
				k = z15261((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			case 0:
				k = m5264((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			} 
			return k; 
		}
	} // class ASPTypeLibrary_Request_ServerVariables
} // namespace Zenletia.VBUpgrade.Maps

/*
 * Rewrites one matched expression shape into a new call built from closures looked up in the
 * environment. apply binds the incoming arguments to xxxx.z14265, and rewrite then tries four
 * pattern matchers in order; the first one that produces a frame decides the output. Each matcher
 * checks a functor, binds parts of the expression into a Frame and, for multi-argument shapes,
 * chains its steps through flatmap continuations that call back into this object via call with an
 * integer label. If no pattern matches, the result is compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using segment = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using integer = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using rstring = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using expression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using character = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom;
using closure = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
namespace Zenletia.VBUpgrade.Maps
{	
	/// <summary>
	/// Summary description for ASPTypeLibrary_Request_Form.
	/// </summary>
	[Serializable()]
	public class ASPTypeLibrary_Request_Form : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point used when this closure is invoked; exp is not consulted, only args.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment bindings = null;
			// mmpat matches args against the pattern xxxx.z14265 using env, and the resulting
			// bindings are what rewrite reads the target expression from.
			bindings = MUtils.mmpat(xxxx.z14265, args, env);
			return rewrite(bindings, globals);
		}

		/// <summary>
		/// Tries the patterns in a fixed order and stops at the first that matches, so a new
		/// pattern added later only takes effect for inputs the earlier ones reject.
		/// </summary>
		public Flowable rewrite(Environment env, Globals globals) 
		{
			// The matched argument list is stored under xxxx.z14265; only its first element is the
			// expression inspected by the matchers.
			Sexp cexp = env.lookupVariable(xxxx.z14265).getHead();
			Flowable matchframe;
			Frame frame;
			// Each matcher starts from the empty frame, so bindings from a failed attempt never
			// leak into the next one.
			frame = PairFrame.nil;
			// A failed match returns KStream.theEmptyStream; anything else carries the bound frame
			// as its head.
			if ((matchframe = matchPattern1(cexp, frame, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)matchframe.getHead());
				// Builds m4312 applied to a two-element list: z14301 applied to the single-element
				// list (z14247), then z14313 applied to the list (m5202). That one-element list is
				// created the first time xxxxx.z15203 is null and reused afterward.
				return env.lookupVariable(xxxx.m4312).apply(((Flowable)env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable)(compound.nil)), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14313).apply(((null!=xxxxx.z15203) ? xxxxx.z15203 : xxxxx.z15203 = new compound(xxxxx.m5202, (compound)(compound.nil))), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals);
			}
			else if ((matchframe = matchPattern2(cexp, frame, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)matchframe.getHead());
				// Wraps the pattern-1 style result: z14307 is applied to that result followed by
				// z14301 applied to (z15119), the value captured from the z14285 argument.
				return env.lookupVariable(xxxx.z14307).apply(((Flowable)env.lookupVariable(xxxx.m4312).apply(((Flowable)env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable)(compound.nil)), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14313).apply(((null!=xxxxx.z15203) ? xxxxx.z15203 : xxxxx.z15203 = new compound(xxxxx.m5202, (compound)(compound.nil))), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z15119).crossCons((Flowable)(compound.nil)), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals);
			}
			else if ((matchframe = matchPattern3(cexp, frame, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)matchframe.getHead());
				// Pattern 3 yields the same expression as pattern 1, using only the z14247
				// binding.
				return env.lookupVariable(xxxx.m4312).apply(((Flowable)env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable)(compound.nil)), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14313).apply(((null!=xxxxx.z15203) ? xxxxx.z15203 : xxxxx.z15203 = new compound(xxxxx.m5202, (compound)(compound.nil))), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals);
			}
			else if ((matchframe = matchPattern4(cexp, frame, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)matchframe.getHead());
				// Like pattern 2 but with z14569 as the outer closure and the trailing argument
				// z14565 in the second position.
				return env.lookupVariable(xxxx.z14569).apply(((Flowable)env.lookupVariable(xxxx.m4312).apply(((Flowable)env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable)(compound.nil)), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14313).apply(((null!=xxxxx.z15203) ? xxxxx.z15203 : xxxxx.z15203 = new compound(xxxxx.m5202, (compound)(compound.nil))), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals)).crossCons((Flowable)(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14565).crossCons((Flowable)(compound.nil)), (Flowable)null, globals).crossCons((Flowable)(compound.nil)))), (Flowable)null, globals);
			}
			else 
			{
				// No pattern matched, so the empty compound is returned instead of a rewritten
				// call.
				return compound.nil;
			}
		}

		/// <summary>
		/// Pattern 4 accepts an m4568 call whose first argument is a z14279 call with exactly two
		/// arguments and which has exactly one further argument.
		/// </summary>
		public Flowable matchPattern4(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4568)) != null) 
			{
				return matchPattern4Args(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 4 tells call to continue with matchPattern4Rest on the remaining arguments for
		/// each frame the first argument produces; an empty argument list fails at once.
		/// </summary>
		public Flowable matchPattern4Args(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != compound.nil) 
			{
				return matchPattern4First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains; for m4568(z14279(a, b), c) this binds
		/// z14565 to c, while m4568(z14279(a, b)) or m4568(z14279(a, b), c, d) fail.
		/// </summary>
		public Flowable matchPattern4Rest(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp == compound.nil) || (exp.cdr != compound.nil)) 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
			else 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14565, exp.car));
				//Succeeds...		
				return cframe;
			}
		}

		public Flowable matchPattern4First(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) 
			{
				return matchPattern4FirstArgs(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments are required; the first is bound to z14247 and the second to
		/// z14407, in that order.
		/// </summary>
		public Flowable matchPattern4FirstArgs(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				//Succeeds...		
				return cframe;
			}
			else 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 3 is a bare z14279 call with exactly two arguments, with nothing around it.
		/// </summary>
		public Flowable matchPattern3(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) 
			{
				return matchPattern3Args(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern3Args(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				//Succeeds...		
				return cframe;
			}
			else 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 2 accepts an m4288 call whose first argument is a two-argument z14279 call and
		/// whose second is a z14285 call with exactly one argument; anything after that is
		/// collected as a segment.
		/// </summary>
		public Flowable matchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) 
			{
				return matchPattern2Args(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern2Args(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != compound.nil) 
			{
				return matchPattern2First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 3 after the first argument matched; it needs a second argument and
		/// then hands the rest to label 2.
		/// </summary>
		public Flowable matchPattern2Rest(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != compound.nil) 
			{
				return matchPattern2Second(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern2Segment(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return bindPattern2Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z15123 to a segment over whatever list is left, which may be empty, so this step
		/// never fails; iseg is not consulted.
		/// </summary>
		public Flowable bindPattern2Segment(compound exp, compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			//Succeeds...		
			return cframe = cframe.addBinding(new Binding(xxxx.z15123, new segment(exp, compound.nil)));
		}

		public Flowable matchPattern2Second(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) 
			{
				return matchPattern2SecondArgs(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For z14285(v) this binds z15119 to v; z14285() and z14285(v, w) both fail, which keeps
		/// this shape apart from pattern 1.
		/// </summary>
		public Flowable matchPattern2SecondArgs(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp == compound.nil) || (exp.cdr != compound.nil)) 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
			else 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z15119, exp.car));
				//Succeeds...		
				return cframe;
			}
		}

		public Flowable matchPattern2First(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) 
			{
				return matchPattern2FirstArgs(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern2FirstArgs(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				//Succeeds...		
				return cframe;
			}
			else 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1 has the same outer shape as pattern 2 but requires its z14285 argument to take
		/// no arguments, so m4288(z14279(a, b), z14285(), x, y) matches with z15123 bound to the
		/// segment (x y).
		/// </summary>
		public Flowable matchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null) 
			{
				return matchPattern1Args(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern1Args(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != compound.nil) 
			{
				return matchPattern1First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 1; if the z14285 argument is missing, the match fails rather than
		/// binding an empty segment.
		/// </summary>
		public Flowable matchPattern1Rest(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != compound.nil) 
			{
				return matchPattern1Second(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern1Segment(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return bindPattern1Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Any remainder, including none at all, becomes the z15123 segment.
		/// </summary>
		public Flowable bindPattern1Segment(compound exp, compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			//Succeeds...		
			return cframe = cframe.addBinding(new Binding(xxxx.z15123, new segment(exp, compound.nil)));
		}

		public Flowable matchPattern1Second(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null) 
			{
				return matchPattern1SecondArgs(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an empty argument list succeeds here, and no binding is added.
		/// </summary>
		public Flowable matchPattern1SecondArgs(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp == compound.nil) 
			{
				//Succeeds...		
				return cframe;
			}
			//Fail...
			return KStream.theEmptyStream;
		}

		public Flowable matchPattern1First(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null) 
			{
				return matchPattern1FirstArgs(((compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable matchPattern1FirstArgs(compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
				//Succeeds...		
				return cframe;
			}
			else 
			{
				//Fail...
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Dispatches flatmap continuations by label: 4 to matchPattern4Rest, 3 to
		/// matchPattern2Rest, 2 to matchPattern2Segment, 1 to matchPattern1Rest and 0 to
		/// matchPattern1Segment. state must be the array built at the flatmap site, holding the
		/// remaining list, environment and globals in that order, and arg is the frame from the
		/// previous step. These numbers must stay in step with those passed to
		/// GenericInternalFunction, and an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) 
		{
			Flowable returning = null;
			switch(label) 
			{
				case 4:
					returning = matchPattern4Rest((compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					returning = matchPattern2Rest((compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					returning = matchPattern2Segment((compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					returning = matchPattern1Rest((compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					returning = matchPattern1Segment((compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return returning;
		}

		/// <summary>
		/// The environment is handed to the base closure.
		/// </summary>
		public ASPTypeLibrary_Request_Form(Environment env): base(env) {}
	}
}

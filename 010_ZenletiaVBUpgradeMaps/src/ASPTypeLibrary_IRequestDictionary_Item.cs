/*
 * Rewrites one matched expression into a new expression built from runtime functions looked up in
 * the environment. apply binds the incoming arguments and hands the bound expression to
 * evaluateAlternatives, which tries two pattern matchers in order. Each matcher either returns a
 * frame of bindings or the empty stream to signal failure. Multi-step matches chain through
 * flatmap and GenericInternalFunction, whose labels are routed back into call. On success,
 * ifmethod builds the result from the bound variables under labels 303 to 306.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps
{
		[Serializable]
		public class ASPTypeLibrary_IRequestDictionary_Item : ClosureAtom
		{
				public ASPTypeLibrary_IRequestDictionary_Item (Environment env) : base (env)
				{
				}
				
				/// <summary>
				/// MUtils.mmpat produces the environment holding xxxx.z14265, which
				/// evaluateAlternatives reads back as the expression to match.
				/// </summary>
				public override Flowable apply (Compound args, Flowable exp, Globals globals)
				{
						Environment nenv = null;
						nenv = MUtils.mmpat (xxxx.z14265, args, env);
						return this.evaluateAlternatives (nenv, globals);
				}
				
				/// <summary>
				/// Only the head of the z14265 value is matched, and a successful matcher's stream
				/// is reduced to its first frame. That frame is adjoined to the environment so that
				/// ifmethod can look up the variables it bound.
				/// </summary>
				public Flowable evaluateAlternatives (Environment env, Globals globals)
				{
						Sexp sarg = env.lookupVariable (xxxx.z14265).getHead ();
						Flowable ret = null;
						Frame cframe = PairFrame.nil;
						// The first pattern is tried before the second, so an expression fitting
						// both is always rewritten by the first branch.
						if ((ret = this.matchFirstPattern (sarg, cframe, env, globals)) != KStream.theEmptyStream) {
								env = env.adjoin (((PairFrame)ret.getHead ()));
								// The label pair handed to ifinternalfunction picks the ifmethod
								// cases used with this match: 304 and 303 here, 305 and 306 for
								// the second pattern.
								return env.lookupVariable (xxxx.m4406).flatmap (new ifinternalfunction (304, 303, (Ifable)this, env, globals));
						} else {
								if ((ret = this.matchSecondPattern (sarg, cframe, env, globals)) != KStream.theEmptyStream) {
										env = env.adjoin (((PairFrame)ret.getHead ()));
										return env.lookupVariable (xxxx.m4406).flatmap (new ifinternalfunction (306, 305, (Ifable)this, env, globals));
								} else {
										// When neither pattern matches, the result is the empty
										// list rather than an error.
										return Compound.nil;
								}
						}
				}
				
				public Flowable matchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						// The functor check returns null on mismatch; on success its cdr is the
						// argument list passed on.
						if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14279)) != null) {
								return this.matchSecondPatternArgs (((Compound)exp).cdr, cframe, env, globals);
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchSecondPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						// Exactly two arguments are required: for (z14279 a b), z14247 is bound to
						// a and z14407 to b, while one or three arguments give the empty stream.
						if (exp.Length () == 2) {
								cframe = cframe.addBinding (new Binding (xxxx.z14247, (Flowable)exp.car));
								exp = exp.cdr;
								cframe = cframe.addBinding (new Binding (xxxx.z14407, (Flowable)exp.car));
								exp = exp.cdr;
								return cframe;
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.m4288)) != null) {
								return this.matchFirstPatternArgs (((Compound)exp).cdr, cframe, env, globals);
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				/// <summary>
				/// The first argument must match the head pattern; every frame it yields is
				/// continued by call under label 1, which matches the remaining arguments.
				/// </summary>
				public Flowable matchFirstPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						if (exp != Compound.nil) {
								Flowable headMatches = this.matchFirstPatternHead (exp.car, cframe, env, globals);
								ASPTypeLibrary_IRequestDictionary_Item target = this;
								int label = 1;
								object[] state = new object[3];
								// The state layout [remaining list, env, globals] must match the
								// casts in call.
								state [0] = exp.cdr;
								state [1] = env;
								state [2] = globals;
								return headMatches.flatmap (new GenericInternalFunction (target, label, state));
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchFirstPatternTail (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						// An empty remainder fails, so the first pattern needs at least two
						// arguments after its functor.
						if (exp != Compound.nil) {
								Flowable tailMatches = this.matchTailElement (exp.car, cframe, env, globals);
								ASPTypeLibrary_IRequestDictionary_Item target = this;
								int label = 0;
								object[] state = new object[3];
								state [0] = exp.cdr;
								state [1] = env;
								state [2] = globals;
								// Label 0 sends each frame from the tail element to
								// matchRestSegment, which takes everything left over.
								return tailMatches.flatmap (new GenericInternalFunction (target, label, state));
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchRestSegment (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						return this.bindRestSegment (exp, exp, cframe, env, globals);
				}
				
				/// <summary>
				/// Whatever follows the tail element, including nothing, is bound under m4400 as
				/// one SegmentAtom, so this step never fails.
				/// </summary>
				public Flowable bindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
						cframe = cframe.addBinding (new Binding (xxxx.m4400, (Flowable)new SegmentAtom (exp, Compound.nil)));
						return cframe;
				}
				
				public Flowable matchTailElement (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14285)) != null) {
								return this.matchTailElementArgs (((Compound)exp).cdr, cframe, env, globals);
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchTailElementArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						// True only for a one-element list: (x) binds x under m4396, while () or
						// (x y) fails.
						if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
								cframe = cframe.addBinding (new Binding (xxxx.m4396, (Flowable)exp.car));
								return cframe;
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchFirstPatternHead (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14279)) != null) {
								return this.matchFirstPatternHeadArgs (((Compound)exp).cdr, cframe, env, globals);
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				public Flowable matchFirstPatternHeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
						// As in the second pattern, two arguments bind z14391 and m4392, and any
						// other count fails.
						if (exp.Length () == 2) {
								cframe = cframe.addBinding (new Binding (xxxx.z14391, (Flowable)exp.car));
								exp = exp.cdr;
								cframe = cframe.addBinding (new Binding (xxxx.m4392, (Flowable)exp.car));
								exp = exp.cdr;
								return cframe;
						} else {
								return KStream.theEmptyStream;
						}
				}
				
				/// <summary>
				/// arg is the frame produced by the previous matching step and becomes the starting
				/// frame for the next one.
				/// </summary>
				public override Flowable call (int label, object[] state, Sexp arg)
				{
						Flowable ret = null;
						switch (label) {
								case 1:
										ret = matchFirstPatternTail ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
										break;
								case 0:
										ret = this.matchRestSegment ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
										break;
						}
						return ret;
				}
				
				/// <summary>
				/// Each case nests applications of functions looked up in env over the bound values
				/// and returns the result. 303 and 305 wrap the z14301 result with m4312 and the
				/// cached list; 304 and 306 omit that.
				/// </summary>
				public override Flowable ifmethod (int label, Environment env, Globals globals)
				{
						Flowable ret = null;
						switch (label) {
								case 305:
										// xxxxx.z14403 is built on first use and then reused by
										// later calls.
										ret = env.lookupVariable (xxxx.m4312).apply (env.lookupVariable (xxxx.z14301).apply (env.lookupVariable (xxxx.z14247).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (xxxx.z14313).apply (xxxxx.z14403 == null ? xxxxx.z14403 = new Compound (xxxxx.z11067, Compound.nil) : xxxxx.z14403, null, globals).crossCons (Compound.nil)), null, globals);
										break;
								case 306:
										ret = env.lookupVariable (xxxx.z14301).apply (env.lookupVariable (xxxx.z14247).crossCons (Compound.nil), null, globals);
										break;
								case 303:
										ret = env.lookupVariable (xxxx.z14307).apply (env.lookupVariable (xxxx.m4312).apply (env.lookupVariable (xxxx.z14301).apply (env.lookupVariable (xxxx.z14391).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (xxxx.z14313).apply (xxxxx.z14403 == null ? xxxxx.z14403 = new Compound (xxxxx.z11067, Compound.nil) : xxxxx.z14403, null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (xxxx.m4404).apply (env.lookupVariable (xxxx.z14405).apply (Compound.nil, null, globals).crossCons (env.lookupVariable (xxxx.m4396).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals);
										break;
								case 304:
										ret = env.lookupVariable (xxxx.z14307).apply (env.lookupVariable (xxxx.z14301).apply (env.lookupVariable (xxxx.z14391).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (xxxx.m4404).apply (env.lookupVariable (xxxx.z14405).apply (Compound.nil, null, globals).crossCons (env.lookupVariable (xxxx.m4396).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals);
										break;
						}
						return ret;
				}
		}
}

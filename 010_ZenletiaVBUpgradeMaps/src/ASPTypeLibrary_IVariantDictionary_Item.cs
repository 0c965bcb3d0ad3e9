/*
 * Rewrites a call's argument by pattern matching. apply binds the arguments against one pattern,
 * then MatchVariants tries a nested shape first and a plain two-argument shape second. Each
 * matcher returns either a Frame of bindings or KStream.theEmptyStream. The nested shape chains
 * its steps through flatmap, using GenericInternalFunction continuations that call dispatches by
 * label, so each step extends the frame from the step before. A matched frame is adjoined to the
 * environment, and ifmethod builds the output from the bound names.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps{

	[Serializable]
	public class ASPTypeLibrary_IVariantDictionary_Item: ClosureAtom{

		public ASPTypeLibrary_IVariantDictionary_Item(Environment env) : base(env)
		{



		}

		/// <summary>
		/// Binds the arguments against the pattern named by xxxx.z14265 and passes the resulting
		/// environment on; MatchVariants reads that same variable back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){

			Environment nenv = null;
			nenv = MUtils.mmpat(xxxx.z14265, args, env);
			return MatchVariants(nenv, globals);
		}

		/// <summary>
		/// The nested shape is tried before the pair shape, and the first one that yields a frame
		/// decides the result. Labels 280 and 279 serve the nested shape and 282 and 281 the pair
		/// shape. If neither shape matches, Compound.nil is returned.
		/// </summary>
		public Flowable MatchVariants(Environment env, Globals globals){
				Sexp exp = env.lookupVariable(xxxx.z14265).getHead();
				Flowable newenvq = null;
				Frame cframe = PairFrame.nil;
				if((newenvq = MatchNested (exp, cframe, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin(newenvq.getHead() as Frame);
						return (env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(280, 279, this , env, globals)));
				}
				if((newenvq = MatchPair (exp, cframe, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin(newenvq.getHead() as Frame);
						return (env.lookupVariable(xxxx.m4406).flatmap(new ifinternalfunction(282, 281, this , env, globals)));
				}
				return Compound.nil;
		}
		/// <summary>
		/// A non-null result of the functor check is treated as a Compound whose cdr holds the
		/// arguments.
		/// </summary>
		public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp =WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14279)) != null) {
				return  	this.BindPair (((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two arguments: (a b) binds xxxx.z14247 to a and xxxx.z14407 to b and
		/// returns the frame itself as a one-result stream; any other count gives the empty stream.
		/// </summary>
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals){
				if(exp.Length() == 2){
				cframe = cframe.addBinding (new Binding(xxxx.z14247,  exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(xxxx.z14407,  exp.car ));
				return cframe;
				}
				return KStream.theEmptyStream;
		}
		public Flowable MatchNested(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp =WfeHelper.wfeFunctorCheckExpression (exp, xxxx.m4288)) != null) {
				return  	this.MatchNestedFirst (((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one element after the functor. The first element is matched as an inner
		/// pair, and each frame it yields goes through call label 1 to MatchNestedRest with the
		/// remaining elements.
		/// </summary>
		public Flowable MatchNestedFirst(Compound exp, Frame cframe, Environment env, Globals globals){
				if(exp != Compound.nil) {
						return ( this.MatchInnerPair (exp .car, cframe, env, globals).flatmap(new GenericInternalFunction(this ,1, new object[] { exp.cdr, env, globals })));
				};
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The next element must be a single-argument form, and its frame continues through call
		/// label 0 to MatchSegment with what is left. For arguments p s d e, p binds the inner-pair
		/// names, s binds xxxx.m4396 and d e become the segment.
		/// </summary>
		public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals){
				if(exp != Compound.nil) {
						return ( this.MatchSingle (exp .car, cframe, env, globals).flatmap(new GenericInternalFunction(this ,0, new object[] { exp.cdr, env, globals })));
				};
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals){
				return(
				this.BindSegment (exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Binds xxxx.m4400 to a SegmentAtom over all remaining elements, possibly none, so this
		/// step never fails.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
				return cframe.addBinding (new Binding(xxxx.m4400,  new SegmentAtom (exp, Compound.nil) ));
		}
		public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp =WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14285)) != null) {
				return  	this.BindSingle (((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
		}
		public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals){
				// True only for a one-element list: (a) binds a, while () or (a b) give the empty
				// stream.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding (new Binding(xxxx.m4396,  exp.car ));
				return cframe;
				}
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp =WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z14279)) != null) {
				return  	this.BindInnerPair (((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
		}
		public Flowable BindInnerPair(Compound exp, Frame cframe, Environment env, Globals globals){
				if(exp.Length() == 2){
				cframe = cframe.addBinding (new Binding(xxxx.z14391,  exp.car ));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(xxxx.m4392,  exp.car ));
				return cframe;
				}
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds the one-element list on first use and caches it in the static xxxxx.z14403; later
		/// calls return that same instance.
		/// </summary>
		private static Compound QuotedArgument(){
				Compound quoted = xxxxx.z14403;
				if(quoted == null) {
						quoted = new Compound(xxxxx.z11067, Compound.nil);
						xxxxx.z14403 = quoted;
				}
				return quoted;
		}

		/// <summary>
		/// arg is the Frame from the previous match step. state holds the remaining elements, the
		/// environment and globals, as packed by MatchNestedFirst and MatchNestedRest. Other labels
		/// return null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg){

			Flowable result = null;
			switch(label){
				case 1: 
				result = MatchNestedRest((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
				case 0: 
				result = MatchSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			}

			return result;
		}

		/// <summary>
		/// Labels 282 and 280 apply xxxx.z14301 to the bound first value directly. Labels 281 and
		/// 279 wrap that call with xxxx.m4312, together with xxxx.z14313 applied to
		/// QuotedArgument(). Unknown labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals){


			Flowable result = null;
			switch(label){
				case 281: 
				result =
				env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14313).apply(QuotedArgument(), null, globals).crossCons(Compound.nil)), null, globals);
				break;
				case 282: 
				result =
				env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons(Compound.nil), null, globals);
				break;
				// For the nested shape, xxxx.z14307 combines the converted first value with
				// xxxx.m4404 applied to xxxx.z14405's result and the value bound to xxxx.m4396.
				case 279: 
				result =
				env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.m4312).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z14313).apply(QuotedArgument(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				break;
				case 280: 
				result =
				env.lookupVariable(xxxx.z14307).apply(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14391).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m4404).apply(env.lookupVariable(xxxx.z14405).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m4396).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				break;
			}

			return result;
		}
	}
}

using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	public partial class AlternativeQueryAtom: ClosureAtom 
	{
		
		/// <summary>
		/// Tries four matchers in a fixed order against a fresh empty frame and returns from the
		/// first one whose result is not the empty stream. When none match, a fallback call is made
		/// instead.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals) {
			// Only the head of the bound value is matched, but the fallback at the end passes the
			// whole value of m53306.
			Sexp exp = env.lookupVariable(SymbolCatalog.m53306).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			// Example: a functor m49768 with arguments (a b) binds m49676=a and m50440=b, so
			// z153309 is applied to the list (a b). With three arguments, BindPairArguments
			// returns the empty stream and control falls through to the later checks.
			if ((flowable = this.ProcessPairCheck(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    // Only the first frame of the stream is used, so any further matches in the stream
			    // are ignored.
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return (env).lookupVariable(SymbolCatalog.z153309).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m50440).crossCons(Compound.nil)), null, globals);
			}
			// Example: a functor m51960 with exactly one argument a makes z153309 receive (nil a),
			// with Compound.nil as the first element.
			if ((flowable = this.ProcessUnaryCheck(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return (env).lookupVariable(SymbolCatalog.z153309).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil)), null, globals);
			}
			// Example: a functor m49790 with exactly one argument a calls z149801 with no
			// arguments and puts its result before a, so z153309 gets (result a).
			if ((flowable = this.ProcessSingleArgument(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return (env).lookupVariable(SymbolCatalog.z153309).apply((env).lookupVariable(SymbolCatalog.z149801).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil)), null, globals);
			}
			// On a match, the result comes from m53302 applied to the value bound to z151973, not
			// from z153309.
			if ((flowable = this.ExpandRule(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return (env).lookupVariable(SymbolCatalog.m53302).apply(env.lookupVariable(SymbolCatalog.z151973).crossCons(Compound.nil), null, globals);
			}
			// No case matched, so the environment is extended from the empty PairFrame before
			// z153309 is called.
			flowable = PairFrame.nil;
			env = env.adjoin((Frame) flowable.getHead());
			return (env).lookupVariable(SymbolCatalog.z153309).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.m53306).crossCons(Compound.nil)), null, globals);
		    }
		/// <summary>
		/// Matches functor z149757 and expands its argument list. With no arguments the result is
		/// the empty stream, so Evaluate treats that case as unmatched.
		/// </summary>
		public Flowable ExpandRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.z149757)) != null){
				return ((ExpandRemainingPatterns((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		public Flowable ExpandRemainingPatterns(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				// Expands only the first pattern here. The rest of the list (exp.cdr) is captured
				// in the function object with code 3 and handled for each frame the first pattern
				// yields.
				return (EvaluateThenExpand(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, ((int)3), exp.cdr, env, globals));
}else {
				return KStream.theEmptyStream;
}
	}
		
		public Flowable MakeSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
				return ((BindSegment(exp, exp, cframe, env, globals)));
	}
		
		/// <summary>
		/// Always succeeds: it adds one binding of m49754 to a SegmentAtom over exp and returns the
		/// extended frame as a stream.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49754, new SegmentAtom(exp, Compound.nil))));
	}
		
		/// <summary>
		/// Each frame produced by InterleaveExpansion is passed to the function object with code 2,
		/// and the resulting streams are flattened into one.
		/// </summary>
		public Flowable EvaluateThenExpand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable flowable = null;
			flowable = InterleaveExpansion(exp, cframe, env, globals);
			return (flowable).flatmap(new GenericInternalFunction(this, ((int)2), exp, env, globals));
}
		
		/// <summary>
		/// Always succeeds and binds z151973 to exp, casting exp to Flowable.
		/// </summary>
		public Flowable BindSingleVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = (cframe.addBinding(new Binding(SymbolCatalog.z151973, ((Flowable) exp))));
			return cframe;
	}
		
		/// <summary>
		/// The literal match on the incoming frame comes first, and it is interleaved with a
		/// deferred promise (code 1). tag_cframe keeps the frame as it was on entry, so the promise
		/// sees the same frame.
		/// </summary>
		public Flowable InterleaveExpansion(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame tag_cframe = cframe;
			Flowable flowable = null;
			flowable = this.ProcessLiteral(exp, cframe, env, globals);
			Flowable value_flowable = flowable;
			return value_flowable.interleave(new GenericPromise(this, ((int)1), exp, tag_cframe, env, globals));
		}
		
		/// <summary>
		/// A delegating alias: it gives the same result as ProcessAssertion.
		/// </summary>
		public Flowable StartExpansion(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ProcessAssertion(exp, cframe, env, globals);
	}
		
		/// <summary>
		/// A delegating alias: it gives the same result as ProcessNegation.
		/// </summary>
		public Flowable ForwardQuery(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ProcessNegation(exp, cframe, env, globals);
	}
		
		public Flowable ProcessAssertion(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m49790)) != null){
				return ((CheckEmptyArguments((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Despite the name, it succeeds only when there is exactly one argument. It then returns
		/// the frame unchanged, adding no binding.
		/// </summary>
		public Flowable CheckEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The negated condition holds when the list is non-empty and its tail is nil, so (a)
			// passes while () and (a b) fail.
			if (!(exp == Compound.nil  || exp.cdr != Compound.nil)){
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Matches functor m51960 with exactly one argument, the same test as ProcessUnaryCheck.
		/// </summary>
		public Flowable ProcessNegation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m51960)) != null){
				return ((BindNegatedFirstArgument((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// For exactly one argument, binds it to m49676. Any other count yields the empty stream.
		/// </summary>
		public Flowable BindNegatedFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil  || exp.cdr != Compound.nil)){
			    cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Matches functor m49768, the same test and the same bindings as ProcessPairCheck.
		/// </summary>
		public Flowable ProcessLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m49768)) != null){
				return ((BindTwoArguments((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Needs exactly two arguments: the first is bound to m49676 and the second to m50440, in
		/// that order.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2){
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m50440, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Matches functor m49790 with exactly one argument, which is bound to m49676.
		/// </summary>
		public Flowable ProcessSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m49790)) != null){
				return ((BindSingleArgument((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil  || exp.cdr != Compound.nil)){
			    cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Used first by Evaluate for the m51960 functor. The one-argument rule is the same as in
		/// ProcessNegation.
		/// </summary>
		public Flowable ProcessUnaryCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m51960)) != null){
				return ((BindUnaryArgument((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		public Flowable BindUnaryArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil  || exp.cdr != Compound.nil)){
			    cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Evaluate's first check. It requires functor m49768 with exactly two arguments.
		/// </summary>
		public Flowable ProcessPairCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m49768)) != null){
				return ((BindPairArguments((Compound) ((Compound) exp).cdr, cframe, env, globals)));
	}else {
				return KStream.theEmptyStream;
}
	}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2){
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m50440, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Starts from its own empty frame rather than taking one from the caller. For a
		/// two-element list it binds m49676 to the first element and m51252 to the second.
		/// </summary>
		public Flowable CreatePairFrame(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2){
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				cframe = (cframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable) (exp.car))));
				exp = ((Compound) (exp.cdr));
				return cframe;
}else {
				return KStream.theEmptyStream;
}
	}
		
		/// <summary>
		/// Delegates straight to EvaluateRuleBodies.
		/// </summary>
		public Flowable EvaluateRules(Environment env, Globals globals) {
				return EvaluateRuleBodies(env, globals);
	}
		
		/// <summary>
		/// Matches the head of the value bound to m51252 against three matchers in turn and uses
		/// the first non-empty result.
		/// </summary>
		public Flowable EvaluateRuleBodies(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if ((flowable = this.z153273(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    Flowable outerFunction = (env).lookupVariable(SymbolCatalog.z152261);
			    Flowable innerFunction = (env).lookupVariable(SymbolCatalog.z149927);
			    // m49928 is applied once here to the m49676 value, and again in the return
			    // expression to the z152087 value.
			    Flowable firstArgument = (env).lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals);
			    Flowable constantFunction = (env).lookupVariable(SymbolCatalog.m49916);
			    // The one-element list holding Keywords.m52262 is built on first use and cached in
			    // Keywords.z152263, so later calls reuse the same Compound.
			    Compound constantList; if ((Keywords.z152263) != null) constantList = Keywords.z152263; else {constantList = new Compound((Sexp) Keywords.m52262, Compound.nil); Keywords.z152263 = constantList;};
			    // The nesting is outer(inner(first, constant(constantList)), m49928(z152087)),
			    // with each argument list built by crossCons and ended with Compound.nil.
			    return outerFunction.apply(innerFunction.apply(firstArgument.crossCons(constantFunction.apply(constantList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// In the second and third cases the work is passed to z153277 or z153299 with the
			// extended environment.
			if ((flowable = this.m53276(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return z153277(env, globals);
			}
			if ((flowable = this.m53298(exp, frame, env, globals)) != KStream.theEmptyStream) {
			    env = env.adjoin(((Frame)flowable.getHead()));
			    return z153299(env, globals);
			}
			// When none of the three matchers produces a frame, evaluation stops with
			// OutOfTheLanguageException carrying Keywords.m49734.
			throw new OutOfTheLanguageException(Keywords.m49734);
	}
}}

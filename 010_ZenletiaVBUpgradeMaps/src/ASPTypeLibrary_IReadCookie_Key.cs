/*
 * Rewrites one call shape into a result expression. apply matches the arguments against the
 * pattern held by xxxx.z14265, and MatchPattern checks that the matched expression has the
 * xxxx.z14279 functor with exactly two arguments. EvaluateVariants then passes the first argument
 * through the m4472 function, binds each variant to z14461 and hands it to EvaluateVariant. Each
 * step adjoins its frame to the environment it was given, so later steps see earlier bindings. A
 * failed functor match returns Compound.nil rather than raising an error.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{	
	[Serializable]
	public class ASPTypeLibrary_IReadCookie_Key : ClosureAtom
	{
		public ASPTypeLibrary_IReadCookie_Key(Kablok.Runtime.evaluator.environments.Environment env):
			base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			
 Kablok.Runtime.evaluator.environments.Environment env=null;
			// MUtils.mmpat matches args against the xxxx.z14265 pattern on top of the closure's
			// captured environment. MatchPattern then reads the bound value back under that same
			// symbol and looks only at its head.
			env = MUtils.mmpat(((Sexp) xxxx.z14265) ,  args,  this.env);
			return this.MatchPattern( env,  globals);
		}
		
		public Flowable  MatchPattern( Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			Sexp exp;
			Flowable ltCA;
			Flowable tmp_1;
			Frame cframeCA;
			exp = ((Sexp)env.lookupVariable((Atom)xxxx.z14265).getHead());
			ltCA = ((Flowable)null);
			cframeCA = ((Frame)PairFrame.nil);
			// An empty stream here means the functor or arity check failed. Otherwise the head is
			// the frame holding both argument bindings, and it is adjoined before variants are
			// evaluated.
			if ( (tmp_1 = MatchFunctor( exp,  cframeCA,  env,  globals)) != (KStream.theEmptyStream) ) {
				ltCA = tmp_1;
				env = env.adjoin(((Frame)ltCA.getHead()));
				return EvaluateVariants( env,  globals);
			}
			return Compound.nil;
		}
		
		public Flowable EvaluateVariants( Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			Flowable variants;
			Flowable variant;
			// Calls m4472 with the first functor argument (z14247) as a one-element argument list.
			// The result is then wrapped as the head of a new list, so getHead below returns it.
			variants = ((Flowable)env.lookupVariable((Atom)xxxx.m4472).apply(env.lookupVariable((Atom)xxxx.z14247).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(((Flowable)Compound.nil));
			variant = this.BindVariant( ((Compound)variants.getHead()), env, globals);
			// BindVariant needs that head to be a one-element Compound. An empty list, or one with
			// two or more elements, gives the empty stream and raises OutOfTheLanguageException.
			if ( KStream.theEmptyStream ==  variant ) {
				throw new OutOfTheLanguageException(((Flowable) xxxxx.z14473));
			}
			// With more than one solution, each is bound and evaluated lazily through call label
			// 0, with env and globals carried as its state. A single solution uses the frame bound
			// above.
			if ( ! variants.isSingletonStream() ) {
				return variants.flatmap(new GenericInternalFunction(this,((int) 0),((object[])(new object[]{env, globals}))));
			}
			return EvaluateVariant(env.adjoin(((Frame)variant.getHead()))  , globals);
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)		 {
			switch(label) 
			{
			   // Label 0 repeats the single-solution path for one stream element: bind it to
			   // z14461, adjoin the frame to the stored environment and evaluate.
			   case 0: return EvaluateVariant(((Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Frame)BindVariant(((Compound)arg), ((Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Globals)state[1])).getHead())),((Globals)state[1]));
			   default: break;
			}
			return null;
		}
		
		public Flowable  EvaluateVariant( Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			Flowable ret;
			// These three calls are forced with forceAllSolutions and their results discarded.
			// This makes them run fully, in this order, before the return value is built.
			env.lookupVariable((Atom) xxxx.m4462).apply(((Flowable)env.lookupVariable((Atom) xxxx.z14463).apply(((Flowable)env.lookupVariable((Atom) xxxx.m4464).apply(((Flowable)env.lookupVariable((Atom) xxxx.z14461)).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(((Flowable)Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable((Atom) xxxx.z14465).apply(((Flowable)env.lookupVariable((Atom) xxxx.m4466)).crossCons(((Sexp) xxxxx.m4414).crossCons(((Flowable)Compound.nil))),null,globals).forceAllSolutions();
			// Constant argument lists such as xxxxx.z14467 are built on first use and reused on
			// later calls.
			env.lookupVariable((Atom) xxxx.m4462).apply(((Compound)((xxxxx.z14467 == null) ?(xxxxx.z14467 = new Compound(((Sexp)xxxxx.z12705),((Compound)Compound.nil))):(xxxxx.z14467))),null,globals).forceAllSolutions();
			// m4312 is applied twice. The inner call combines z14301 of the first functor argument
			// with z14313 of one constant, and the outer call combines that result with z14313 of
			// a second constant.
			ret = env.lookupVariable((Atom) xxxx.m4312).apply(((Flowable)env.lookupVariable((Atom) xxxx.m4312).apply(((Flowable)env.lookupVariable((Atom) xxxx.z14301).apply(((Flowable)env.lookupVariable((Atom) xxxx.z14247)).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(((Flowable)env.lookupVariable((Atom) xxxx.z14313).apply(((Compound)((xxxxx.z14469 == null) ?(xxxxx.z14469 = new Compound(((Sexp)xxxxx.m4468),((Compound)Compound.nil))):(xxxxx.z14469))),null,globals)).crossCons(((Flowable)Compound.nil))),null,globals)).crossCons(((Flowable)env.lookupVariable((Atom) xxxx.z14313).apply(((Compound)((xxxxx.z14471 == null) ?(xxxxx.z14471 = new Compound(((Sexp)xxxxx.m4470),((Compound)Compound.nil))):(xxxxx.z14471))),null,globals)).crossCons(((Flowable)Compound.nil))),null,globals);
			return ret;
		}
		
		public Flowable BindVariant( Compound exp,  Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			Frame cframeCA;
			cframeCA = ((Frame)PairFrame.nil);
			// Exactly one element is accepted: (a) binds z14461 to a, while () or (a b) give the
			// empty stream.
			if ( (exp ==  Compound.nil) ||  !( exp.cdr == Compound.nil ) ) {
				return KStream.theEmptyStream;
			}
			cframeCA = cframeCA.addBinding(((Binding)new Binding(((SymbolAtom)xxxx.z14461),((Flowable)exp.car))));
			return cframeCA;
		}
		
		public Flowable MatchFunctor( Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			// wfeFunctorCheckExpression returns null when exp lacks the z14279 functor. On
			// success, only the argument list (cdr) is passed on.
			if ( ((Sexp)null) != (exp = WfeHelper.wfeFunctorCheckExpression((exp), ((Sexp) xxxx.z14279))) ) {
				return this.BindFunctorArguments( ((Compound)exp).cdr ,  cframe,  env,  globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFunctorArguments( Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			// Exactly two arguments are required. For (k p), z14247 is bound to k and z14407 to p,
			// and both bindings are added to the incoming frame.
			if ( ! ( exp.Length() == 2 ) ) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(((Binding)new Binding(((SymbolAtom)xxxx.z14247),((Flowable)exp.car))));
			exp = ((Compound)exp.cdr) ;
			cframe = cframe.addBinding(((Binding)new Binding(((SymbolAtom)xxxx.z14407),((Flowable)exp.car))));
			exp = ((Compound)exp.cdr) ;
			return cframe;
		}
	}
}

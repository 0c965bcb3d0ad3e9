using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System; using System.Collections;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
[Serializable]
public class Vb_Printer_ScaleWidth: ClosureAtom {

	public Vb_Printer_ScaleWidth(Environment env) : base(env) {
		}

#if NET
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
#else
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
#endif
		Environment penv = null;
		penv = MUtils.mmpat(xxxx.z139, args, env);return evaluate(penv,globals);
	}
#if NET
	public Flowable evaluate(Environment env, Globals globals) {
#else
	public Flowable evaluate(Environment env, Globals globals) {
#endif
		Sexp v_x = env.lookupVariable(xxxx.z139).getHead();Flowable fst = null;
		Frame f_0 = PairFrame.nil;if ( (fst=matchTwoArgPattern(v_x,f_0,env,globals)) != KStream.theEmptyStream ) { env = env.adjoin(((Frame)fst.getHead()));
			return env.lookupVariable(xxxx.m46).apply(env.lookupVariable(xxxx.z147).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m48).apply(xxxxx.m496 != null ? xxxxx.m496: (xxxxx.m496 = new Compound(xxxxx.z1495,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);}
		if ( (fst=matchFlowPattern(v_x,f_0,env,globals)) != KStream.theEmptyStream ) { env = env.adjoin(((Frame)fst.getHead()));
			return env.lookupVariable(xxxx.m58).apply(env.lookupVariable(xxxx.m46).apply(env.lookupVariable(xxxx.z147).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m48).apply(xxxxx.m496 != null ? xxxxx.m496: (xxxxx.m496 = new Compound(xxxxx.z1495,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.z159).apply(env.lookupVariable(xxxx.z189).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m54).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);}
		fst = PairFrame.nil;
		return Compound.nil;
	}
#if NET
	public Flowable matchFlowPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable matchFlowPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
#endif
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z157)) != null) {
			return 					matchFlowHead(((Compound)exp).cdr,cframe,env,globals);
		} else
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable matchFlowHead(Compound exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable matchFlowHead(Compound exp, Frame cframe, Environment env, Globals globals) {
#endif
		if(exp!=Compound.nil) {
			return matchTwoArgFlowHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		}
		else 
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable bindFlowRest(Compound exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable bindFlowRest(Compound exp, Frame cframe, Environment env, Globals globals) {
#endif
		if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {bool flag = false;
			if(!flag){cframe = cframe.addBinding(new Binding(xxxx.m54,/*Variable*/exp.car));flag=true;}
			return cframe;
		}
		else 
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable matchTwoArgFlowHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable matchTwoArgFlowHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
#endif
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null) {
			return 					bindFlowTwoArgs(((Compound)exp).cdr,cframe,env,globals);
		} else
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable bindFlowTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable bindFlowTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
#endif
		if(exp.Length()==2) {
			cframe = cframe.addBinding(new Binding(xxxx.m12,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.m42,exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else 
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable matchTwoArgPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable matchTwoArgPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
#endif
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z145)) != null) {
			return 					bindTwoArgs(((Compound)exp).cdr,cframe,env,globals);
		} else
		return KStream.theEmptyStream;
	}
#if NET
	public Flowable bindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
#else
	public Flowable bindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
#endif
		if(exp.Length()==2) {
			cframe = cframe.addBinding(new Binding(xxxx.m12,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.m42,exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else 
		return KStream.theEmptyStream;
	}
#if NET
	public override Flowable call(int label, object[] state, Sexp arg) {
#else
	public override Flowable call(int label, object[] state, Sexp arg) {
#endif
		Flowable ret = null;switch(label) {
			case 0://delayed MakeProcedure
			return bindFlowRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		default: return ret;};}
}
}

/*
 * Defines five closure atoms that are invoked through apply with an argument list. EditActive,
 * ErrorText, FormatLocked and HeadLines share one shape. Their matcher accepts exactly one
 * argument and binds it under xxxx.z193. Their apply then adjoins that frame to the captured
 * environment and applies looked-up procedures first to a cached constant list, then to the
 * argument. HeadFont pattern-binds its input, tests the bound expression against two shapes in
 * turn, and builds a nested result from the frames those matchers produce. The constant compounds
 * live in static fields of xxxxx, which are created on first use and shared across instances.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Takes exactly one argument; any other count makes apply throw.
	/// </summary>
	[Serializable]
	public class MSDataGridLib_DataGrid_EditActive : ClosureAtom {
		public MSDataGridLib_DataGrid_EditActive(Environment env):base(env){}
		/// <summary>
		/// Two-stage application. The value under xxxx.z175 is applied to a one-element constant
		/// list, and that result is turned into an argument list for the value under xxxx.m94.
		/// Whatever comes back is then applied to a one-element list holding the original argument.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment rho = null;
			Flowable proc = MatchArguments(args,rho,globals);
			// An empty stream means the argument count was not one, so there is no frame to
			// adjoin.
			if(proc == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			rho = env.adjoin((Frame)proc.@getHead());
			Flowable vars = rho.lookupVariable(xxxx.m94);
			Flowable exps = rho.lookupVariable(xxxx.z175);
			// xxxxx.m220 is built only on the first call; later calls reuse the same compound
			// instance.
			return vars.apply(exps.apply((xxxxx.m220!=null)?xxxxx.m220:
			(xxxxx.m220 = 
			new Compound(xxxxx.z1219,Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).apply(rho.lookupVariable(xxxx.z193).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Returns a one-binding frame when the list has exactly one element, and the empty stream
		/// otherwise. For example, (a) binds a under xxxx.z193, while () or (a b) are rejected.
		/// </summary>
		public Flowable MatchArguments(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil ||
			((Compound)exp).cdr != Compound.nil)) {
				frame = (Frame)frame.addBinding(new Binding(xxxx.z193,(Flowable)((Compound)exp).car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same single-argument shape as EditActive, but the outer procedure is read from xxxx.z1151
	/// and the cached constant is xxxxx.z1225.
	/// </summary>
	[Serializable]
	public class MSDataGridLib_DataGrid_ErrorText : ClosureAtom {
		public MSDataGridLib_DataGrid_ErrorText(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment rho = null;
			Flowable proc = MatchArguments(args,rho,globals);
			if(proc == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			rho = env.adjoin((Frame)proc.@getHead());
			Flowable vars = rho.lookupVariable(xxxx.z1151);
			Flowable exps = rho.lookupVariable(xxxx.z175);
			return vars.apply(exps.apply((xxxxx.z1225!=null)?xxxxx.z1225:
			(xxxxx.z1225 = 
			new Compound(xxxxx.m224,Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).apply(rho.lookupVariable(xxxx.z193).crossCons(Compound.nil),null,globals);
		}
		public Flowable MatchArguments(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil ||
			((Compound)exp).cdr != Compound.nil)) {
				frame = (Frame)frame.addBinding(new Binding(xxxx.z193,(Flowable)((Compound)exp).car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same single-argument shape, with outer procedure xxxx.z1151 and cached constant xxxxx.m230.
	/// </summary>
	[Serializable]
	public class MSDataGridLib_DataGrid_FormatLocked : ClosureAtom {
		public MSDataGridLib_DataGrid_FormatLocked(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment rho = null;
			Flowable proc = MatchArguments(args,rho,globals);
			if(proc == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			rho = env.adjoin((Frame)proc.@getHead());
			Flowable vars = rho.lookupVariable(xxxx.z1151);
			Flowable exps = rho.lookupVariable(xxxx.z175);
			return vars.apply(exps.apply((xxxxx.m230!=null)?xxxxx.m230:
			(xxxxx.m230 = 
			new Compound(xxxxx.z1229,Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).apply(rho.lookupVariable(xxxx.z193).crossCons(Compound.nil),null,globals);
		}
		public Flowable MatchArguments(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil ||
			((Compound)exp).cdr != Compound.nil)) {
				frame = (Frame)frame.addBinding(new Binding(xxxx.z193,(Flowable)((Compound)exp).car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds its whole input under xxxx.z1109 and translates it according to which of two
	/// expression shapes it matches.
	/// </summary>
	[Serializable]
	public class MSDataGridLib_DataGrid_HeadFont : ClosureAtom {
		public MSDataGridLib_DataGrid_HeadFont(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment rho = null;
			// MUtils.mmpat binds the pattern variable xxxx.z1109 to args on top of the captured
			// environment, and Translate reads it back from there.
			rho = MUtils.mmpat(xxxx.z1109,args,env);
			return Translate(rho,globals);
		}
		/// <summary>
		/// Tries MatchPropertyAccess first and MatchPropertyAssignment second. Only the head frame
		/// of a successful match is adjoined, so any further frames in the stream are ignored.
		/// </summary>
		public Flowable Translate(Environment env,Globals globals){
			Sexp expression = env.lookupVariable(xxxx.z1109).@getHead();
			Flowable exit = null;
			Frame Iframe = PairFrame.nil;
			// The access branch binds the first operand under xxxx.m52 and the second under
			// xxxx.m112. Only xxxx.m52 is read here.
			if( (exit = MatchPropertyAccess(expression,Iframe,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)exit.@getHead());
				Flowable exp1 = env.lookupVariable(xxxx.m120);
				Flowable exp2 = env.lookupVariable(xxxx.m120);
				Flowable exp3 = env.lookupVariable(xxxx.z1121).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil),null,globals);
				Flowable exp4 = env.lookupVariable(xxxx.z1117);
				// The inner call applies the value under xxxx.m120 to two items: the converted
				// operand, and xxxx.z1117 applied to the constant list cached in xxxxx.z1239.
				Flowable exp5 = exp2.apply(exp3.crossCons(exp4.apply((xxxxx.z1239!=null)?xxxxx.z1239:
				(xxxxx.z1239 = 
				new Compound(xxxxx.m238,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				Flowable exp6 = env.lookupVariable(xxxx.z1117);
				// The outer call applies the same xxxx.m120 value again. It wraps the inner result
				// with xxxx.z1117 applied to the second cached list, xxxxx.z1241.
				return exp1.apply(exp5.crossCons(exp6.apply((xxxxx.z1241!=null)?xxxxx.z1241:
				(xxxxx.z1241 = 
				new Compound(xxxxx.m240,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			}
			else if( (exit = MatchPropertyAssignment(expression,Iframe,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)exit.@getHead());
				// The assignment branch rebuilds the same nested structure as the access branch,
				// sharing the cached lists xxxxx.z1239 and xxxxx.z1241, before adding the assigned
				// value.
				Flowable exp7 = env.lookupVariable(xxxx.z1131);
				Flowable exp8 = env.lookupVariable(xxxx.m120);
				Flowable exp9 = env.lookupVariable(xxxx.m120);
				Flowable exp10 = env.lookupVariable(xxxx.z1121).apply(env.lookupVariable(xxxx.m52).crossCons(Compound.nil),null,globals);
				Flowable exp11 = env.lookupVariable(xxxx.z1117);
				Flowable exp12 = exp9.apply(exp10.crossCons(exp11.apply((xxxxx.z1239!=null)?xxxxx.z1239:
				(xxxxx.z1239 = 
				new Compound(xxxxx.m238,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				Flowable exp13 = env.lookupVariable(xxxx.z1117);
				Flowable exp14 = exp8.apply(exp12.crossCons(exp13.apply((xxxxx.z1241!=null)?xxxxx.z1241:
				(xxxxx.z1241 = 
				new Compound(xxxxx.m240,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				// The assigned value, bound under xxxx.z1127, goes through the same xxxx.z1121
				// conversion that is applied to the operand.
				Flowable exp15 = env.lookupVariable(xxxx.z1121).apply(env.lookupVariable(xxxx.z1127).crossCons(Compound.nil),null,globals);
				// The value under xxxx.z1131 combines the nested structure with the converted
				// assigned value.
				return exp7.apply(exp14.crossCons(exp15.crossCons(Compound.nil)),null,globals);
			}
			// Neither shape matched; the result is the empty compound rather than an exception.
			return Compound.nil;
		}
		/// <summary>
		/// Checks the functor xxxx.m130, then matches its argument list.
		/// </summary>
		public Flowable MatchPropertyAssignment(Sexp exp,Frame cframe,Environment env,Globals globals){
			Sexp exit = null;
			if((exit = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m130)) != null ) {
				return MatchAssignmentArgs(((Compound)exit).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must match as a target. The flatmap then runs MatchAssignedValue on
		/// the remaining arguments once for each frame that the target match produced.
		/// </summary>
		public Flowable MatchAssignmentArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp != Compound.nil) {
				Flowable exit = MatchAssignmentTarget(exp.car,cframe,env,globals);
				MSDataGridLib_DataGrid_HeadFont temp = this;
				int label = 0;
				// Everything MatchAssignedValue needs later is captured here: the remaining
				// arguments, the environment and the globals. The target's frame arrives as the
				// argument to call.
				object[] state = new object[]{((Compound)exp).cdr,env,globals};
				return exit.flatmap(
				new GenericInternalFunction(temp,label,state));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends the target's frame only when exactly one element remains. For example, an
		/// argument list (target v) binds v under xxxx.z1127, while (target v w) is rejected.
		/// </summary>
		public Flowable MatchAssignedValue(Compound exp,Frame cframe,Environment env,Globals globals){
			if(!(exp == Compound.nil ||
			((Compound)exp).cdr != Compound.nil)) {
				cframe = (Frame)cframe.addBinding(new Binding(xxxx.z1127,(Flowable)((Compound)exp).car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the same functor xxxx.z1115 and the same two-operand form as
		/// MatchPropertyAccess.
		/// </summary>
		public Flowable MatchAssignmentTarget(Sexp exp,Frame cframe,Environment env,Globals globals){
			Sexp exit = null;
			if((exit = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z1115)) != null ) {
				return MatchAssignmentTargetArgs(((Compound)exit).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchAssignmentTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			// Exactly two operands are needed. After the functor check on (f x y), the remainder
			// (x y) binds x under xxxx.m52 and y under xxxx.m112.
			if(exp.Length() == 2) {
				cframe = (Frame)cframe.addBinding(new Binding(xxxx.m52,(Flowable)((Compound)exp).car));
				exp = (Compound)((Compound)exp).cdr;
				cframe = (Frame)cframe.addBinding(new Binding(xxxx.m112,(Flowable)((Compound)exp).car));
				exp = (Compound)((Compound)exp).cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPropertyAccess(Sexp exp,Frame cframe,Environment env,Globals globals){
			Sexp exit = null;
			if((exit = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z1115)) != null ) {
				return MatchPropertyAccessArgs(((Compound)exit).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPropertyAccessArgs(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length() == 2) {
				cframe = (Frame)cframe.addBinding(new Binding(xxxx.m52,(Flowable)((Compound)exp).car));
				exp = (Compound)((Compound)exp).cdr;
				cframe = (Frame)cframe.addBinding(new Binding(xxxx.m112,(Flowable)((Compound)exp).car));
				exp = (Compound)((Compound)exp).cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for the flatmap in MatchAssignmentArgs. Label 0 is the only case; any
		/// other label yields null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnValue = null;
			switch(label) {
				case 0:returnValue=MatchAssignedValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return returnValue;
		}
	}
	/// <summary>
	/// Same single-argument shape as ErrorText, with cached constant xxxxx.z1251.
	/// </summary>
	[Serializable]
	public class MSDataGridLib_DataGrid_HeadLines : ClosureAtom {
		public MSDataGridLib_DataGrid_HeadLines(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment rho = null;
			Flowable proc = MatchArguments(args,rho,globals);
			if(proc == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			rho = env.adjoin((Frame)proc.@getHead());
			Flowable vars = rho.lookupVariable(xxxx.z1151);
			Flowable exps = rho.lookupVariable(xxxx.z175);
			return vars.apply(exps.apply((xxxxx.z1251!=null)?xxxxx.z1251:
			(xxxxx.z1251 = 
			new Compound(xxxxx.m250,Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).apply(rho.lookupVariable(xxxx.z193).crossCons(Compound.nil),null,globals);
		}
		public Flowable MatchArguments(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil ||
			((Compound)exp).cdr != Compound.nil)) {
				frame = (Frame)frame.addBinding(new Binding(xxxx.z193,(Flowable)((Compound)exp).car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}

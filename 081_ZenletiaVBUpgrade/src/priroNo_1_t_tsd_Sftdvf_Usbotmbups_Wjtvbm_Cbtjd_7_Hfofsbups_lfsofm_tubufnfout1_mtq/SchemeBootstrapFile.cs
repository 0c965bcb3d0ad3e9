/*
 * Sets up a program environment and supplies a closure type it can use.
 * SchemeBootstrapFile.initialize runs BuildProgram, which defines a few globals in the given
 * environment and then calls the procedure bound to GlobalNames.z112347 with an empty argument
 * list; only after that is forced does initialize bind GlobalNames.m12348 to a SelectorFlowable
 * with selector 3. CxrClosure picks one of three argument binders and expansion builders from its
 * closureid when apply is called. Each binder matches only a one-element argument list; on a
 * failed match apply returns the empty stream, the call expression itself or throws, depending on
 * what that expression is.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout1_mtq
{
    using System;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    
	[Serializable]
    public class SchemeBootstrapFile :FileBase
    {
		/// <summary>
		/// BuildProgram is fully forced before GlobalNames.m12348 is bound, so that binding is
		/// added only after the program's call to z112347 has already run.
		/// </summary>
		public  int initialize(Environment env,Globals globals)
    { BuildProgram(env, globals).forceAllSolutions() ;
((Sexp)env.defineVariable(GlobalNames.m12348, new SelectorFlowable(3, env, globals))).forceAllSolutions() ;
// Returns the constant 1 whatever the program produced; the Flowable from BuildProgram is used
// only for forcing.
return 1; }
	/// <summary>
	/// Every statement is forced with forceAllSolutions as it is reached, so the definitions take
	/// effect in order before the final lookup. z112319 is defined twice, first with selector 0 and
	/// then with selector 1.
	/// </summary>
	public Flowable BuildProgram(Environment env,Globals globals)
    { ((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)env.defineVariable(GlobalNames.z112317, ListConstants.m12318)).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)env.defineVariable(GlobalNames.z112319, new SelectorFlowable(0, env, globals))).forceAllSolutions() ;
((Sexp)env.defineVariable(GlobalNames.z112319, new SelectorFlowable(1, env, globals))).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
((Sexp)Compound.nil).forceAllSolutions() ;
// z112347 is looked up when this line runs, not earlier, and is applied with a null expression;
// the returned Flowable is forced by initialize, not here.
return env.lookupVariable(GlobalNames.z112347).apply(Compound.nil, null, globals); }
}}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq
{
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	/// <summary>
	/// Behavior is fixed by closureid: 0, 1 and 2 select a binder and expansion pair in apply,
	/// while any other id matches no case and makes apply return null.
	/// </summary>
	[Serializable]
    public class CxrClosure :ClosureAtom
      {
      /// <summary>
      /// Matches a call with exactly one argument. For args (a) it returns a frame binding
      /// SymbolNames.m12500 to a; for () or (a b) it returns the empty stream, which apply treats
      /// as no match.
      /// </summary>
      public Flowable BindFirstOperand(Compound exp,Environment env,Globals globals)
    { Frame frame= PairFrame.nil;
 // Both tests compare by reference against Compound.nil: a nil exp means no arguments, and a nil
 // cdr means the list ends after its first element.
 if( (object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
frame=frame.addBinding(new Binding(SymbolNames.m12500, exp.car));
return frame;
}
return KStream.theEmptyStream; }
	/// <summary>
	/// Builds the result for closure id 2 from procedures looked up in env, with the innermost
	/// calls evaluated first and each argument list built by crossCons ending in Compound.nil. It
	/// reads SymbolNames.m12500, so it must run in the environment adjoined with BindFirstOperand's
	/// frame. Each AtomConstants field is filled with a one-element list on first use and reused on
	/// later calls.
	/// </summary>
	public Flowable BuildLongExpansion(Environment env,Globals globals)
    { return env.lookupVariable(SymbolNames.m12396).apply(env.lookupVariable(SymbolNames.m12494).apply(env.lookupVariable(SymbolNames.z112495).apply(env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.m12422).apply((AtomConstants.z112497=(AtomConstants.z112497==null?new Compound(AtomConstants.m12496,Compound.nil):AtomConstants.z112497)), null, globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply(env.lookupVariable(SymbolNames.m12498).apply(((Sexp)AtomConstants.z112499).crossCons(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.m12500).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.z112501).apply(env.lookupVariable(SymbolNames.m12502).apply(env.lookupVariable(SymbolNames.m12402).apply((AtomConstants.m12504=(AtomConstants.m12504==null?new Compound(AtomConstants.z112503,Compound.nil):AtomConstants.m12504)), null, globals).crossCons(env.lookupVariable(SymbolNames.z112505).apply((AtomConstants.z112507=(AtomConstants.z112507==null?new Compound(AtomConstants.m12506,Compound.nil):AtomConstants.z112507)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.z112495).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals); }
	/// <summary>
	/// Same one-argument match as BindFirstOperand, but it binds SymbolNames.z112373, the name
	/// BuildShortExpansion reads.
	/// </summary>
	public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
    { Frame frame= PairFrame.nil;
 if( (object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
frame=frame.addBinding(new Binding(SymbolNames.z112373, exp.car));
return frame;
}
return KStream.theEmptyStream; }
	/// <summary>
	/// Builds the result for closure id 1. With argument x bound to z112373, m12406 receives the
	/// list (x). Its result heads the argument list for z112449, followed by m12422 applied to the
	/// cached list from AtomConstants.m12488. That value and z112405 applied to no arguments form
	/// the arguments of m12448.
	/// </summary>
	public Flowable BuildShortExpansion(Environment env,Globals globals)
    { return env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.z112449).apply(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112373).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.m12422).apply((AtomConstants.z112489=(AtomConstants.z112489==null?new Compound(AtomConstants.m12488,Compound.nil):AtomConstants.z112489)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals); }
	/// <summary>
	/// Identical to BindFirstArgument; it feeds BuildCompactExpansion, which reads the same z112373
	/// binding.
	/// </summary>
	public Flowable BindFirstCell(Compound exp,Environment env,Globals globals)
    { Frame frame= PairFrame.nil;
 if( (object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
frame=frame.addBinding(new Binding(SymbolNames.z112373, exp.car));
return frame;
}
return KStream.theEmptyStream; }
	/// <summary>
	/// Same shape as BuildShortExpansion, used for closure id 0; it differs only in the cached
	/// constant passed to m12422, built from AtomConstants.m12482.
	/// </summary>
	public Flowable BuildCompactExpansion(Environment env,Globals globals)
    { return env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.z112449).apply(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112373).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.m12422).apply((AtomConstants.z112483=(AtomConstants.z112483==null?new Compound(AtomConstants.m12482,Compound.nil):AtomConstants.z112483)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals); }
	/// <summary>
	/// Read by apply on every call; set by the constructor and carried over by getcopy.
	/// </summary>
	public int closureid=0;
	      /// <summary>
	      /// globals is accepted but not stored; apply receives globals on each call instead.
	      /// </summary>
	      public CxrClosure(int cid, Environment env,Globals globals) : base(env) { closureid = cid; 
 }
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable ret=null; Flowable _then=null;
switch(closureid) {
		case 2 : 
		// On a match, the binder's frame is adjoined to the closure's captured env, so the
		// expansion sees the bound argument on top of it.
		_then=BindFirstOperand(args,env,globals); if((object)_then != (object)KStream.theEmptyStream) { ret=BuildLongExpansion(env.adjoin((Frame)(_then.getHead())),globals); } break;
		 
		case 1 : 
		_then=BindFirstArgument(args,env,globals); if((object)_then != (object)KStream.theEmptyStream) { ret=BuildShortExpansion(env.adjoin((Frame)(_then.getHead())),globals); } break;
		 
		case 0 : 
		_then=BindFirstCell(args,env,globals); if((object)_then != (object)KStream.theEmptyStream) { ret=BuildCompactExpansion(env.adjoin((Frame)(_then.getHead())),globals); } break;
		
 }
// Runs only when a binder returned the empty stream. If exp is the symbol SymbolNames.z112395 the
// result is the empty stream, any other SymbolAtom is returned unchanged, and any other exp,
// including null, raises OutOfTheLanguageException. An unknown id leaves _then null, so it skips
// this step.
if((object)_then == (object)KStream.theEmptyStream) { if((object)exp == (object)SymbolNames.z112395) { ret=KStream.theEmptyStream; } else if(exp is SymbolAtom) { ret=exp; } else { throw new OutOfTheLanguageException(exp); } }
return ret; }
	/// <summary>
	/// Keeps the same closureid but binds it to the new environment; the null globals is ignored by
	/// the constructor.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){ return new CxrClosure(closureid,env, null);}
}}

/*
 * Rewrites expressions for a Lisp-style evaluator through several closures in one class, chosen by
 * closureid. Each apply branch runs a binder that returns either a Frame of named bindings or
 * KStream.theEmptyStream. A matched frame is adjoined to the closure's captured env, and a body
 * method reads those names back with lookupVariable. Multi-step matches are chained with flatmap
 * and GenericInternalFunction, whose numeric label sends the next value back into call. Closures 5
 * and 6 share a Changed flag through the environment, so a structure is rebuilt only when a child
 * changed.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
	/// <summary>
	/// One class serves every closure kind. The id passed to the constructor decides which binder
	/// and body apply runs, and getcopy keeps that id when it rebinds to another environment.
	/// </summary>
	[Serializable]
	public class EvaluatorClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the apply branch. The switch there handles the values 0 through 8.
		/// </summary>
		public  int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored. Only the id and the environment handed to
		/// ClosureAtom are kept.
		/// </summary>
		public EvaluatorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

/// <summary>
/// Binder for closure 8. The argument list must hold exactly one element, which is bound to
/// CompName in a fresh frame. An empty list, or a list of two or more, yields the empty stream,
/// which apply treats as no match.
/// </summary>
public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  bool _tnum1 = (exp == Compound.nil || exp.cdr != Compound.nil);
		  if (!_tnum1)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.CompName,exp.car));
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
		/// <summary>
		/// Body for closure 8. It resolves CompName through AmpId, fetches its GetInfo result from
		/// the SymbolTable, and tests that with IsNull. The temporary is inverted, so FALSE here
		/// means the info was null, and the name is then returned unchanged; otherwise
		/// EvaluateBranch decides.
		/// </summary>
		public  Flowable EvaluateCondition(Environment env, Globals globals)
		  {Flowable __temp1 = null;
		
		  
		  if ((env.lookupVariable(LispSymbols.IsNull).apply(MUtils.the_sexecuting(LispSymbols.GetInfo,env.lookupVariable(LispSymbols.SymbolTable)).apply(env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.CompName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)).getHead() != Globals.FALSE )
		    { __temp1 = Globals.FALSE; }
		  else __temp1 = Globals.TRUE;
		   if (__temp1.getHead() == Globals.FALSE ) { return env.lookupVariable(LispSymbols.CompName); } else { return EvaluateBranch(env,globals); } }
/// <summary>
/// Converts the AmpId form of CompName with ToRes and tries to read the head of the result as an Id
/// form with one argument. If it matches and TypeExtends reports that the complete name does not
/// extend VbFormTypeName, the bound RenName is returned. In every other case CompName is returned.
/// </summary>
public  Flowable EvaluateBranch(Environment env, Globals globals)
		  {
		  Sexp __temp2 = env.lookupVariable(LispSymbols.ToRes).apply(env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.CompName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
		  Flowable __temp3 = null;
		  Frame cframe = PairFrame.nil;
		  
		  if ((__temp3 = MatchFunctorTail(__temp2,cframe,env,globals)) != KStream.theEmptyStream)
		    { env = env.adjoin((Frame)__temp3.getHead());
		      return MUtils.the_sexecuting(LispSymbols.TypeExtends,env.lookupVariable(LispSymbols.SymbolTable)).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName,env.lookupVariable(LispSymbols.SymbolTable)).apply(env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.CompName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(MigrationAtoms.VbFormTypeName.crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE ?(Flowable) env.lookupVariable(LispSymbols.RenName) : env.lookupVariable(LispSymbols.CompName); }
		  else
		    { __temp3 = PairFrame.nil;
		      env = env.adjoin((Frame)__temp3.getHead());
		      return env.lookupVariable(LispSymbols.CompName); } } 
/// <summary>
/// Succeeds only when exp is an Id functor form. The arguments after its head go to BindHeadOfTail.
/// </summary>
public  Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {Sexp __temp4 = null;
		  {Sexp exp_2 = WfeHelper.wfeFunctorCheckExpression(__temp4 = exp,LispSymbols.IdKeyword);if (exp_2 != null) return BindHeadOfTail(((Compound)exp_2).cdr,cframe,env,globals); else return KStream.theEmptyStream;} }
/// <summary>
/// Requires exactly one argument, which becomes RenName. An Id form with the single argument x
/// binds RenName to x. An Id form with zero or two arguments gives the empty stream.
/// </summary>
public  Flowable BindHeadOfTail(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
		  if (exp == Compound.nil || exp.cdr != Compound.nil)
		    return KStream.theEmptyStream;
		  
		  cframe = cframe.addBinding(new Binding(LispSymbols.RenName,exp.car));
		  return cframe; } 
/// <summary>
/// Binder for closure 0, expecting four arguments. The first two become IndexName and ArrayName.
/// The third must pass EvaluateOperand. Label 10 in call then hands the remaining tail to
/// BindOperandArgument, which binds the fourth as SenderName. A missing argument at any step yields
/// the empty stream.
/// </summary>
public  Flowable BindTripleArguments(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  bool _tnum2 = (exp == Compound.nil);
		  if (!_tnum2)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.IndexName,exp.car));
		  exp = exp.cdr;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  }
		  
		  _tnum2 = (exp == Compound.nil);
		  if (!_tnum2)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.ArrayName,exp.car));
		  exp = exp.cdr;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  }
		  
		  _tnum2 = (exp == Compound.nil);
		  // The tail after the third argument travels in the state array, so it can be checked
		  // once the third argument's match has produced a frame.
		  if (!_tnum2)
		    return EvaluateOperand(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new object[] {exp.cdr,env,globals}));
		  else
		    return KStream.theEmptyStream; }  
/// <summary>
/// Reached through call label 10. The remaining tail must hold exactly one element, which is bound
/// to SenderName.
/// </summary>
public  Flowable BindOperandArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
		  if (exp == Compound.nil || exp.cdr != Compound.nil)
		    return KStream.theEmptyStream;
		  
		  cframe = cframe.addBinding(new Binding(LispSymbols.SenderName,exp.car));
		  return cframe; } 
/// <summary>
/// Matches the third argument in two stages. MatchFunctorBody requires a Seq form and binds its
/// body as Code. Label 9 then runs MatchSchArguments on the same expression, with a frame that
/// already carries IndexName, which ClauseMatcher reads from the frame it receives.
/// </summary>
public  Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  Flowable __temp5 = null;
		  __temp5 = MatchFunctorBody(exp,cframe,env,globals);
		  return __temp5.flatmap(new GenericInternalFunction(this,9,new object[] {exp,env,globals})); }
  /// <summary>
  /// Runs MatchSchArgs over exp with a ClauseMatcher built on env. Each result is then flatmapped
  /// through a SchMatcherInternalFunction tagged with the Sch symbol.
  /// </summary>
  public  Flowable MatchSchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
return new MatchSchArgs().apply(new SchMatcherFuncList(new ClauseMatcher(env), null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(LispSymbols.Sch,new SchMatcherFuncList(new ClauseMatcher(env),null),exp,env)); }  

/// <summary>
/// Succeeds only for a Seq form. Its argument list is passed on as the segment body.
/// </summary>
public  Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {Sexp __temp6 = null;
		  {Sexp exp_3 = WfeHelper.wfeFunctorCheckExpression(__temp6 = exp,LispSymbols.Seq);if (exp_3 != null) return MatchSegmentBody(((Compound)exp_3).cdr,cframe,env,globals); else return KStream.theEmptyStream;} }
public  Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		  { return BindSegmentRest(exp,exp,cframe,env,globals); }
/// <summary>
/// Binds Code to a SegmentAtom that wraps the entire list, so every element of the Seq body is
/// captured. This step never fails.
/// </summary>
public  Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		  {
		  
		  return cframe = cframe.addBinding(new Binding(LispSymbols.Code,new SegmentAtom(exp,Compound.nil))); }  
/// <summary>
/// Body for closure 0, which builds the replacement Seq. A flatmap chain through labels 2, 1 and 0
/// tests IsNull(IndexName), then Equal(IndexName, EmptyText), then Equal(IndexName, UnknownPrefix).
/// It moves on only while the previous test is FALSE, so the chain gives FALSE only when all three
/// fail.
/// </summary>
public  Flowable DefineNamedValue(Environment env, Globals globals)
		  {
		  // When the chain gives FALSE, the existing IndexName becomes NewIndexName. When any test
		  // held, MigrationAtoms.IndexName is used instead.
		  Flowable __temp16 = env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.IndexName).crossCons(Compound.nil),null,globals);
		  ((Sexp)env.defineVariable(LispSymbols.NewIndexName,__temp16.flatmap(new GenericInternalFunction(this,2,new object[] {env,globals})).getHead() == Globals.FALSE ?(Flowable) env.lookupVariable(LispSymbols.IndexName) : MigrationAtoms.IndexName)).forceAllSolutions();
		  // Passes NewIndexName through ExtensibilityLocalRenaming. This must come after the
		  // defineVariable above, because it reads NewIndexName.
		  env.setVariable(LispSymbols.NewIndexName,env.lookupVariable(LispSymbols.ExtensibilityLocalRenaming).apply(env.lookupVariable(LispSymbols.NewIndexName).crossCons(Compound.nil),null,globals)).forceAllSolutions();
		  // IntegerKeyword applied to no arguments yields the type placed in the definition below.
		  Flowable __temp17 = env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil,null,globals);
		  Compound __temp18;
		  // The one-element list holding ArrayIndexOfName is built on first use and cached in
		  // MigrationAtoms.CompoundCacheA. Later calls reuse that same Compound.
		  if (MigrationAtoms.CompoundCacheA != null) __temp18 = MigrationAtoms.CompoundCacheA;
		  else
		  {
		  __temp18 = new Compound(MigrationAtoms.ArrayIndexOfName,Compound.nil);
		  MigrationAtoms.CompoundCacheA = __temp18;
		  }
		  // Builds Seq(Def(NewIndexName, Integer, FunCall(Id ArrayIndexOfName, Dot(This, Id
		  // ArrayName), Id SenderName)), ...). The remaining Seq elements are the items
		  // InstallClosureVariables returns for Code, so the definition comes before the rewritten
		  // body.
		  return env.lookupVariable(LispSymbols.Seq).apply(
		    env.lookupVariable(LispSymbols.Def).apply(
		      env.lookupVariable(LispSymbols.NewIndexName).crossCons(
		        __temp17.crossCons(
		          env.lookupVariable(LispSymbols.FunCall).apply(
		            env.lookupVariable(LispSymbols.IdKeyword).apply(__temp18,null,globals).crossCons(
		              env.lookupVariable(LispSymbols.Dot).apply(
		                env.lookupVariable(LispSymbols.This).apply(Compound.nil,null,globals).crossCons(
		                  env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.ArrayName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
		                env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.SenderName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil))),null,globals).crossCons(
		      InstallClosureVariables(env,globals).crossAppend(Compound.nil)),null,globals); }  
/// <summary>
/// Installs closures in env before Code is rewritten. EvalNewStruct becomes closure 1.
/// SchReplaceTempFunction is defined four times in a row: first as its own symbol, then as closures
/// 4, 5 and 7. The last line applies whatever SchReplaceTempFunction resolves to in env to the Code
/// segment, and closure 6 looks that name up again through the same environment chain.
/// </summary>
public  Flowable InstallClosureVariables(Environment env, Globals globals)
		  {
		  ((Sexp)env.defineVariable(LispSymbols.EvalNewStruct,new EvaluatorClosure(1,env,globals))).forceAllSolutions();
		  ((Sexp)env.defineVariable(LispSymbols.SchReplaceTempFunction,LispSymbols.SchReplaceTempFunction)).forceAllSolutions();
		  ((Sexp)env.defineVariable(LispSymbols.SchReplaceTempFunction,new EvaluatorClosure(4,env,globals))).forceAllSolutions();
		  ((Sexp)env.defineVariable(LispSymbols.SchReplaceTempFunction,new EvaluatorClosure(5,env,globals))).forceAllSolutions();
		  ((Sexp)env.defineVariable(LispSymbols.SchReplaceTempFunction,new EvaluatorClosure(7,env,globals))).forceAllSolutions();
		  return env.lookupVariable(LispSymbols.SchReplaceTempFunction).apply(env.lookupVariable(LispSymbols.Code).crossCons(Compound.nil),null,globals); }  
/// <summary>
/// Binder for closure 7. The single argument is bound as IndexRef and must be an Id form with one
/// argument, which is bound as Name. The frame is kept only if the test at label 7 passes.
/// </summary>
public  Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  if (exp == Compound.nil || exp.cdr != Compound.nil)
		    return KStream.theEmptyStream;
		  
		  return EvaluateExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[] {env,globals})); }  
/// <summary>
/// Gives TRUE only when Name equals IndexName and IsInDot does not hold for IndexRef; every other
/// case gives FALSE. With IndexName bound to i, an Id i passes, but an Id i for which IsInDot holds
/// fails.
/// </summary>
public  Flowable EvaluateNegatedTest(Environment env, Globals globals)
		  {Flowable __temp19 = null;
		  
		  if ((env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.Name).crossCons(env.lookupVariable(LispSymbols.IndexName).crossCons(Compound.nil)),null,globals)).getHead() != Globals.FALSE )
		    {
		    if (MUtils.the_sexecuting(LispSymbols.IsInDot,env.lookupVariable(LispSymbols.IndexRef)).getHead() != Globals.FALSE )
		      { __temp19 = Globals.FALSE; }
		    else __temp19 = Globals.TRUE;
		    }
		  else __temp19 = Globals.FALSE;
		  return __temp19; }  
public  Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		  { return EvaluateWithBinding(exp,cframe,env,globals); }  
/// <summary>
/// Binds the whole argument as IndexRef first, so the later IsInDot test can inspect it. Label 5
/// then checks its shape with MatchPatternExpression.
/// </summary>
public  Flowable EvaluateWithBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  Flowable __temp20 = null;
		  cframe = cframe.addBinding(new Binding(LispSymbols.IndexRef,exp));
		  __temp20 = cframe;
		  return __temp20.flatmap(new GenericInternalFunction(this,5,new object[] {exp,env,globals})); }  
public  Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		  { return MatchPatternFunctor(exp,cframe,env,globals); }  
/// <summary>
/// Accepts only an Id form and passes its arguments to BindPatternHead.
/// </summary>
public  Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {Sexp __temp21 = null;
		  {Sexp exp_5 = WfeHelper.wfeFunctorCheckExpression(__temp21 = exp,LispSymbols.IdKeyword);if (exp_5 != null) return BindPatternHead(((Compound)exp_5).cdr,cframe,env,globals); else return KStream.theEmptyStream;} }  
/// <summary>
/// Requires exactly one argument, bound as Name. Anything else ends the match with the empty
/// stream.
/// </summary>
public  Flowable BindPatternHead(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
		  if (exp == Compound.nil || exp.cdr != Compound.nil)
		    return KStream.theEmptyStream;
		  
		  cframe = cframe.addBinding(new Binding(LispSymbols.Name,exp.car));
		  return cframe; } 
/// <summary>
/// Body for matched closure 7. Returns an Id form built from NewIndexName, which DefineNamedValue
/// defined in the environment this closure captured.
/// </summary>
public  Flowable LookupSymbolValue(Environment env, Globals globals)
		  {
		  return env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.NewIndexName).crossCons(Compound.nil),null,globals); }  
/// <summary>
/// Binder for closure 5. The single argument must pass wfeCheckExpression; its head becomes Functor
/// and its tail the Rest segment. Label 3 then adds the untouched argument as OriginalStructure.
/// </summary>
public  Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  bool _tnum3 = (exp == Compound.nil || exp.cdr != Compound.nil);
		  if (!_tnum3)
		  {
		  return EvaluateOperandSequence(exp.car,cframe,env,globals);
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  }
		   }  
public  Flowable EvaluateOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  Flowable __temp7 = null;
		  __temp7 = CheckExpressionFrame(exp,cframe,env,globals);
		  return __temp7.flatmap(new GenericInternalFunction(this,3,new object[] {exp,env,globals})); }
public  Flowable BindRawExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  
		  cframe = cframe.addBinding(new Binding(LispSymbols.OriginalStructure,exp)); return cframe; 
}  
public  Flowable CheckExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {Sexp __temp8 = null;
		  {Sexp exp_4 = WfeHelper.wfeCheckExpression(__temp8 = exp);if (exp_4 != null) return BindOperatorArguments(((Compound)exp_4),cframe,env,globals); else return KStream.theEmptyStream;} }  
/// <summary>
/// An empty compound fails. Otherwise car becomes Functor and the rest goes to BindSegmentTail. For
/// a form (f a b), Functor is f and Rest is the segment a b.
/// </summary>
public  Flowable BindOperatorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
		  if (exp != Compound.nil)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.Functor,exp.car));
		  exp = exp.cdr;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  }
		  return BindSegmentTail(exp,exp,cframe,env,globals); }  
/// <summary>
/// Wraps the whole tail in a SegmentAtom bound as Rest. This step never fails.
/// </summary>
public  Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		  {
		  
		  return cframe = cframe.addBinding(new Binding(LispSymbols.Rest,new SegmentAtom(exp,Compound.nil))); }  
/// <summary>
/// Body for closure 5. Changed is defined as FALSE before mapping, because closure 6, created here
/// with this env, sets it whenever rewriting a child returns a different value. forceAllSolutions
/// makes the whole map finish before Changed is read. If nothing changed, OriginalStructure itself
/// is returned; otherwise EvalNewStruct rebuilds from OriginalStructure, Functor and NewElements.
/// </summary>
public  Flowable RunIterationLoop(Environment env, Globals globals)
		  {
		  
		  ((Sexp)env.defineVariable(LispSymbols.Changed,Globals.FALSE)).forceAllSolutions();
		  ((Sexp)env.defineVariable(LispSymbols.NewElements,env.lookupVariable(LispSymbols.MapSegment).apply(new EvaluatorClosure(6,env,globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		  return env.lookupVariable(LispSymbols.Changed).getHead() == Globals.FALSE ? (Flowable) env.lookupVariable(LispSymbols.OriginalStructure) : env.lookupVariable(LispSymbols.EvalNewStruct).apply(env.lookupVariable(LispSymbols.OriginalStructure).crossCons(env.lookupVariable(LispSymbols.Functor).crossCons(env.lookupVariable(LispSymbols.NewElements).crossCons(Compound.nil))),null,globals); }  
/// <summary>
/// Binder for closure 6. Exactly one element is required, bound as XVariable.
/// </summary>
public  Flowable BindIterationHeader(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  bool _tnum4 = (exp == Compound.nil || exp.cdr != Compound.nil);
		  if (!_tnum4)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.XVariable,exp.car));
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
/// <summary>
/// Body for closure 6, which MapSegment applies to each element of Rest. It rewrites the element
/// with SchReplaceTempFunction into Res and returns Res either way, so unchanged elements pass
/// through.
/// </summary>
public  Flowable ApplyIterationStep(Environment env, Globals globals)
		  {
		  
		  ((Sexp)env.defineVariable(LispSymbols.Res,env.lookupVariable(LispSymbols.SchReplaceTempFunction).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(Compound.nil),null,globals))).forceAllSolutions();
		  Flowable __temp9 = null;
		  // The temporary is inverted: FALSE means Eq held. In that case the TRUE literal is
		  // forced and Changed is left alone; otherwise the shared flag becomes TRUE.
		  if ((env.lookupVariable(LispSymbols.Eq).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(env.lookupVariable(LispSymbols.Res).crossCons(Compound.nil)),null,globals)).getHead() != Globals.FALSE )
		    { __temp9 = Globals.FALSE; }
		  else __temp9 = Globals.TRUE;
		   ((__temp9.getHead() == Globals.FALSE) ?Globals.TRUE : env.setVariable(LispSymbols.Changed,Globals.TRUE)).forceAllSolutions(); return env.lookupVariable(LispSymbols.Res); }  
/// <summary>
/// Binder for closure 4, binding one element as XVariable. ReturnIterationTarget hands it back
/// untouched, so closure 4 returns its argument unchanged.
/// </summary>
public  Flowable BindIterationTarget(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  bool _tnum5 = (exp == Compound.nil || exp.cdr != Compound.nil);
		  if (!_tnum5)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.XVariable,exp.car));
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
public  Flowable ReturnIterationTarget(Environment env, Globals globals)
		  {
		  return env.lookupVariable(LispSymbols.XVariable); }  
/// <summary>
/// Binder for closure 1. The list must have length 3; its elements are bound in order to OldStruct,
/// Functor and NewElements. Any other length gives the empty stream.
/// </summary>
public  Flowable BindThreeOperands(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  if (exp.Length() == 3)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.OldStruct,exp.car));
		  exp = exp.cdr;
		  cframe = cframe.addBinding(new Binding(LispSymbols.Functor,exp.car));
		  exp = exp.cdr;
		  cframe = cframe.addBinding(new Binding(LispSymbols.NewElements,exp.car));
		  exp = exp.cdr;
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
/// <summary>
/// Body for closure 1. When IsNull on env.optimize() gives FALSE, Functor is evaluated with Eval
/// against that value and applied to NewElements. Otherwise Functor itself is applied to
/// NewElements. The result becomes NewStruct.
/// </summary>
public  Flowable EvaluateDefinitionForm(Environment env, Globals globals)
		  {
		  ((Sexp)env.defineVariable(LispSymbols.NewStruct,env.lookupVariable(LispSymbols.IsNull).apply(((Sexp)env.optimize()).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE ?(Flowable) env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(LispSymbols.NewElements).crossAppend(Compound.nil),null,globals) : (Flowable) env.lookupVariable(LispSymbols.Functor).apply(env.lookupVariable(LispSymbols.NewElements).crossAppend(Compound.nil),null,globals))).forceAllSolutions(); Flowable __temp10 = null;
		  // If IsNull reports FALSE for a new closure 3, NewStruct is replaced by closure 2
		  // applied to OldStruct and NewStruct, which runs ReplaceRecCloneRef.
		  if ((env.lookupVariable(LispSymbols.IsNull).apply(new EvaluatorClosure(3,env,globals).crossCons(Compound.nil),null,globals)).getHead() != Globals.FALSE )
		    { __temp10 = Globals.FALSE; }
		  else __temp10 = Globals.TRUE;
		   ((__temp10.getHead() == Globals.FALSE) ?Globals.TRUE : env.setVariable(LispSymbols.NewStruct,new EvaluatorClosure(2,env,globals).apply(env.lookupVariable(LispSymbols.OldStruct).crossCons(env.lookupVariable(LispSymbols.NewStruct).crossCons(Compound.nil)),null,globals))).forceAllSolutions(); return env.lookupVariable(LispSymbols.NewStruct); }  
/// <summary>
/// Binder for closure 3. The list must have length exactly 2, bound as OldStruct and NewStruct.
/// </summary>
public  Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  if (exp.Length() == 2)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.OldStruct,exp.car));
		  exp = exp.cdr;
		  cframe = cframe.addBinding(new Binding(LispSymbols.NewStruct,exp.car));
		  exp = exp.cdr;
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
public  Flowable ApplyTwoOperandPrimitive(Environment env, Globals globals)
		  {
		  return env.lookupVariable(LispSymbols.ReplaceRecCloneRef).apply(env.lookupVariable(LispSymbols.OldStruct).crossCons(env.lookupVariable(LispSymbols.NewStruct).crossCons(Compound.nil)),null,globals); }  
/// <summary>
/// Binder for closure 2, with the same shape as BindTwoOperands. Closure 2's body likewise passes
/// both values to ReplaceRecCloneRef, so closures 2 and 3 run the same steps.
/// </summary>
public  Flowable BindTwoOperandPair(Compound exp, Environment env, Globals globals)
		  {
		  Frame cframe = PairFrame.nil;
		  
		  if (exp.Length() == 2)
		  {
		  cframe = cframe.addBinding(new Binding(LispSymbols.OldStruct,exp.car));
		  exp = exp.cdr;
		  cframe = cframe.addBinding(new Binding(LispSymbols.NewStruct,exp.car));
		  exp = exp.cdr;
		  return cframe;
		  }
		  else
		  {
		  return KStream.theEmptyStream;
		  } }  
public  Flowable ApplyPairPrimitive(Environment env, Globals globals)
		  {
		  return env.lookupVariable(LispSymbols.ReplaceRecCloneRef).apply(env.lookupVariable(LispSymbols.OldStruct).crossCons(env.lookupVariable(LispSymbols.NewStruct).crossCons(Compound.nil)),null,globals); }  
/// <summary>
/// Label 2 in DefineNamedValue's test chain. A symbolic argument cannot be decided and raises
/// UnknownErrorException. FALSE means IsNull(IndexName) failed, so Equal(IndexName, EmptyText) runs
/// next and continues at label 1. Any other value is returned as the chain's answer.
/// </summary>
public  Flowable ReduceTrueCondition(Sexp arg, Environment env, Globals globals)
		  {
		  if (arg.symbolicP())
		  {
		  throw new UnknownErrorException("Condition not reducible to constant");
		  }
		  
		  if (arg == Globals.FALSE)
		  {
		  return env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.IndexName).crossCons(MigrationAtoms.EmptyText.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,1,new object[] {env,globals}));
		  }
		  else
		  return arg; }  
/// <summary>
/// Label 1, with the same shape as label 2. After a FALSE it falls through to Equal(IndexName,
/// UnknownPrefix) and then label 0.
/// </summary>
public  Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals)
		  {
		  if (arg.symbolicP())
		  {
		  throw new UnknownErrorException("Condition not reducible to constant");
		  }
		  
		  if (arg == Globals.FALSE)
		  {
		  return env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.IndexName).crossCons(MigrationAtoms.UnknownPrefix.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,0,new object[] {env,globals}));
		  }
		  else
		  return arg; }  
/// <summary>
/// Label 0, the last link, which returns the value unchanged and still rejects symbolic values. If
/// IndexName is not null but equals EmptyText, label 1 already gets a non-FALSE value and returns
/// it, so label 0 never runs.
/// </summary>
public  Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		  {
		  if (arg.symbolicP())
		  {
		  throw new UnknownErrorException("Condition not reducible to constant");
		  }
		  
		  if (arg == Globals.FALSE)
		    return Globals.FALSE;
		  else
		    return arg; } 
/// <summary>
/// Continuation dispatcher for GenericInternalFunction. The label picks the next step, and state
/// holds the values its creator stored, in the order stored. Labels 11, 8 and 4 adjoin the head
/// frame of arg to this closure's own env and keep only globals in state. The other labels use arg
/// directly as a frame or value.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
	{
	Flowable __temp11 = null;
	Flowable __temp12;
	switch (label)
	{
	case 11:
	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	__temp11 = DefineNamedValue(InternalFunction.addjoinresult, (Globals)state[0]);
	break;
	case 10:
	__temp11 = BindOperandArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
	case 9:
	__temp11 = MatchSchArguments((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
	case 8:
	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	__temp11 = LookupSymbolValue(InternalFunction.addjoinresult, (Globals)state[0]);
	break;
	// Filter step that keeps the frame arg only when EvaluateNegatedTest is true. An empty result
	// drops the frame, a single value is checked here, and a multi-valued result is checked value
	// by value at label 6.
	case 7:
	__temp12 = EvaluateNegatedTest(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
	if (__temp12 == KStream.theEmptyStream)
	{
	__temp11 = KStream.theEmptyStream;
	}
	else if (__temp12.isSingletonStream())
	{
	if (__temp12 != Globals.FALSE) return arg;
	__temp11 = KStream.theEmptyStream;
	}
	else
	{
	return __temp12.flatmap(new GenericInternalFunction(this,6,new object[] {arg}));
	}
	break;
	// Per-value filter for label 7. FALSE gives the empty stream; anything else yields the frame
	// saved in state.
	case 6:
	if (arg == Globals.FALSE) return KStream.theEmptyStream;
	__temp11 = (Flowable)state[0];
	break;
	case 5:
	__temp11 = MatchPatternExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
	case 4:
	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	__temp11 = RunIterationLoop(InternalFunction.addjoinresult, (Globals)state[0]);
	break;
	case 3:
	__temp11 = BindRawExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
	case 2:
	__temp11 = ReduceTrueCondition(arg, (Environment)state[0], (Globals)state[1]);
	break;
	case 1:
	__temp11 = ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
	break;
	case 0:
	__temp11 = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
	break;
	}
	return __temp11;
	}

/// <summary>
/// Entry point for calling the closure. For closures 7, 5 and 0, when exp is CallXOperator the body
/// runs for every frame the binder yields, through labels 8, 4 and 11. Otherwise, and always for
/// the other ids, only the head frame is adjoined and the body runs once.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
	Flowable __temp13 = null;
	Flowable __temp14 = null;
	switch (closureid)
	{
	case 7:
	__temp14 = BindFirstOperand(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	{
	if (exp != LispSymbols.CallXOperator)
	__temp13 = LookupSymbolValue(env.adjoin((Frame)__temp14.getHead()), globals);
	else
	__temp13 = __temp14.flatmap(new GenericInternalFunction(this,8,new object[] {globals}));
	}
	break;
	case 6:
	__temp14 = BindIterationHeader(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = ApplyIterationStep(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 5:
	__temp14 = BindSingleOperand(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	{
	if (exp != LispSymbols.CallXOperator)
	__temp13 = RunIterationLoop(env.adjoin((Frame)__temp14.getHead()), globals);
	else
	__temp13 = __temp14.flatmap(new GenericInternalFunction(this,4,new object[] {globals}));
	}
	break;
	case 4:
	__temp14 = BindIterationTarget(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = ReturnIterationTarget(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 3:
	__temp14 = BindTwoOperands(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = ApplyTwoOperandPrimitive(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 2:
	__temp14 = BindTwoOperandPair(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = ApplyPairPrimitive(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 1:
	__temp14 = BindThreeOperands(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = EvaluateDefinitionForm(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 8:
	__temp14 = BindSingleArgument(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	__temp13 = EvaluateCondition(env.adjoin((Frame)__temp14.getHead()), globals);
	break;
	case 0:
	__temp14 = BindTripleArguments(args, env, globals);
	if (__temp14 != KStream.theEmptyStream)
	{
	if (exp != LispSymbols.CallXOperator)
	__temp13 = DefineNamedValue(env.adjoin((Frame)__temp14.getHead()), globals);
	else
	__temp13 = __temp14.flatmap(new GenericInternalFunction(this,11,new object[] {globals}));
	}
	break;
	}
	// Runs when no binding matched. Under CallXOperator the call yields no solutions. A SymbolAtom
	// exp is returned as the result. Anything else raises OutOfTheLanguageException.
	if (__temp14 == KStream.theEmptyStream)
	{
	if (exp == LispSymbols.CallXOperator)
	__temp13 = KStream.theEmptyStream;
	else if (exp is SymbolAtom)
	__temp13 = exp;
	else
	throw new OutOfTheLanguageException(exp);
	}
	return __temp13;
	}

/// <summary>
/// Keeps closureid and binds the new environment. globals is passed as null because the constructor
/// does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
	{
	return new EvaluatorClosure(closureid, env, null);
	}

		/// <summary>
		/// Matcher given to MatchSchArgs for closure 0. It accepts an expression only when it is an
		/// Id form naming the value bound to IndexName in the incoming frame, and IsInDot does not
		/// hold for it.
		/// </summary>
		[Serializable]
public class ClauseMatcher : SchMatcherFunc
{ 

private Environment env = null;
public ClauseMatcher(Environment e) { env = e; }


  /// <summary>
  /// Returns TRUE when IsInDot on IndexRef gives FALSE, and FALSE otherwise.
  /// </summary>
  public Flowable EvaluateMatchCondition(Environment env, Globals globals)
		  {Flowable __temp2 = null;
		
		  
		  if (MUtils.the_sexecuting(LispSymbols.IsInDot,env.lookupVariable(LispSymbols.IndexRef)).getHead() != Globals.FALSE )
		    { __temp2 = Globals.FALSE; }
		  else __temp2 = Globals.TRUE;
		   return __temp2; }
public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	return
BindMatchArguments(exp, cframe, env, globals);
	}

  /// <summary>
  /// Binds the candidate as IndexRef so the later IsInDot test can inspect it, then continues at
  /// label 0.
  /// </summary>
  public  Flowable BindMatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  Flowable __temp3 = null;
		  
		  cframe = cframe.addBinding(new Binding(LispSymbols.IndexRef,exp));
		  __temp3 = cframe;
		  return __temp3.flatmap(new GenericInternalFunction(this,0,new object[] {exp,env,globals}));
		  }
  
public  Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		  { return MatchNestedBody(exp,cframe,env,globals); }  
public  Flowable MatchNestedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {Sexp __temp4 = null;
		  {Sexp exp_2 = WfeHelper.wfeFunctorCheckExpression(__temp4 = exp,LispSymbols.IdKeyword);if (exp_2 != null) return CheckMatchedSegment(((Compound)exp_2).cdr,cframe,env,globals); else return KStream.theEmptyStream;} }  
/// <summary>
/// Requires exactly one argument that is equalp to the first value of IndexName in cframe. With
/// IndexName bound to i, Id i matches, while Id j or a two-argument Id form fails.
/// </summary>
public  Flowable CheckMatchedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
		  if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(LispSymbols.IndexName).firstValue().equalp(exp.car))
		    return KStream.theEmptyStream;
		  else
		  return cframe; }
/// <summary>
/// Follows the same continuation scheme as the outer call. Label 0 checks the shape, label 2
/// filters with EvaluateMatchCondition, and label 1 checks each value of a multi-valued result.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
	{
	Flowable __temp5 = null;
	Flowable __temp6;
	switch (label)
	{
	case 2:
	__temp6 = EvaluateMatchCondition(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
	if (__temp6 == KStream.theEmptyStream)
	{
	__temp5 = KStream.theEmptyStream;
	}
	else if (__temp6.isSingletonStream())
	{
	if (__temp6 != Globals.FALSE) return arg;
	__temp5 = KStream.theEmptyStream;
	}
	else
	{
	return __temp6.flatmap(new GenericInternalFunction(this,1,new object[] {arg}));
	}
	break;
	case 1:
	if (arg == Globals.FALSE) return KStream.theEmptyStream;
	__temp5 = (Flowable)state[0];
	break;
	case 0:
	__temp5 = MatchNestedFunctor((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
	}
	return __temp5;
	}
/// <summary>
/// Runs the shape match first. Label 2 then keeps the frame only when the candidate passes
/// EvaluateMatchCondition.
/// </summary>
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
return
MatchExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {env, globals})); }

}
    }
}

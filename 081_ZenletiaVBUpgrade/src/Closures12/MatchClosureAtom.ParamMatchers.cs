/*
 * Matches parsed VBA expression trees against fixed patterns and returns a stream of binding
 * frames. An empty stream means no match, and a frame means one match. Matchers run as chains: a
 * functor check strips the head symbol, each argument is bound or matched in turn, and `flatmap`
 * passes every surviving frame, with the remaining argument list, to a continuation object. Bind
 * steps add one named binding to the frame. Filter steps evaluate a runtime test in the
 * environment extended by that frame and keep the frame only if the test is not FALSE.
 * `interleave` merges alternative match streams lazily.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures12 {
	public partial class MatchClosureAtom : ClosureAtom {
		/// <summary>
		/// Always succeeds and returns the extended frame, which is itself a one-frame result
		/// stream.
		/// </summary>
		public  Flowable  BindFunb (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			cframe=cframe.addBinding(new  Binding  (SymbolCatalog.Funb,( Flowable ) exp ));
			return  cframe  ;
		}

		/// <summary>
		/// Looks up the value bound to Funb and applies the resolved name function to it. It then
		/// takes the head of the result and checks it against the byte-function patterns from an
		/// empty frame. Any match gives TRUE, and no match gives FALSE.
		/// </summary>
		public  Flowable  EvaluateFunbCondition (  Environment  env,  Globals  globals )
		{
			{
				Sexp match_result = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Funb).crossCons(( Flowable ) Compound.nil),null,globals).getHead();
				 Flowable  r = null;
				 Frame  f = PairFrame.nil;
				if(!((r = MatchByteFunctionName(match_result,f,env,globals))==KStream.theEmptyStream))
				{
					return  Globals.TRUE;
				}
				else
				{
					r = PairFrame.nil;
					return  Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// The MidB test runs eagerly. The remaining alternatives are wrapped in a promise holding
		/// the same expression and starting frame, so they are evaluated only when the interleaved
		/// stream is forced past the MidB result.
		/// </summary>
		public  Flowable  MatchByteFunctionName (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			Frame savedFrame = cframe ;
			 Flowable  midMatch = null;
			midMatch=MatchVbaMidB(exp,cframe,env,globals);
			return  midMatch.interleave(( Forzable )new  GenericPromise (  this ,28, exp , savedFrame , env , globals ));
		}

		/// <summary>
		/// An exact structural comparison with no bindings, so a match returns the frame unchanged.
		/// </summary>
		public  Flowable  MatchVbaRightB (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(exp.equalp(( Sexp ) VbFunctionMap.VbaRightBFunc)))
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}

		public  Flowable  MatchVbaLeftB (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(exp.equalp(( Sexp ) VbFunctionMap.VbaLeftBFunc)))
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}

		public  Flowable  MatchVbaMidB (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(exp.equalp(( Sexp ) VbFunctionMap.VbaMidBFunc)))
			{
				return  KStream.theEmptyStream;
			}
			return  cframe;
		}

		/// <summary>
		/// `wfeFunctorCheckExpression` returns null unless the expression has the ParamList
		/// functor. Its cdr is then the argument list without the head symbol.
		/// </summary>
		public  Flowable  MatchParamList (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,( Sexp ) SymbolCatalog.ParamListType))!=null)
			{
				return  MatchParamListArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails, so at least one argument must be present. The first
		/// argument must match as a call, and the continuation receives the rest of the list for
		/// each resulting frame.
		/// </summary>
		public  Flowable  MatchParamListArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(((Compound) Compound.nil)==(exp)))
			{
				return  MatchCall(exp.car,cframe,env,globals).flatmap(( InternalFunction )new  GenericInternalFunction (  this ,26, exp.cdr , env , globals ));
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first argument as Enum2 and drops the frame unless the archive-attribute test
		/// passes. Only then does the continuation receive the remaining arguments.
		/// </summary>
		public  Flowable  MatchArchiveEnumArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(((Compound) Compound.nil)==(exp)))
			{
				return  FilterArchiveAttribute(BindEnum2(exp.car,cframe,env,globals),env,globals).flatmap(( InternalFunction )new  GenericInternalFunction (  this ,25, exp.cdr , env , globals ));
			}
			return  KStream.theEmptyStream;
		}

		public  Flowable  MatchOptionalLocaleId (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			return  MatchLocaleIdOption(exp,cframe,env,globals);
		}

		/// <summary>
		/// Handles an optional trailing locale argument. Each branch pairs a flag with the
		/// arguments still left, and BindLocaleIdQuery accepts only pairs with nothing left. For
		/// (x), the TRUE branch binds LocaleId=x and LocaleIdQuery=TRUE. The FALSE branch keeps (x)
		/// unconsumed and fails, so one frame results. For (), only the FALSE branch applies. For
		/// (x y), both branches fail.
		/// </summary>
		public  Flowable  MatchLocaleIdOption (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			 Flowable  tmp = null;
			if(((Compound) Compound.nil)==(exp))
			{
				return  BindLocaleIdQuery(new  Compound (( Sexp ) Globals.FALSE,( Compound ) exp),cframe,env,globals);
			}
			else
			{
				tmp=BindLocaleId(exp.car,cframe,env,globals);
				if(!((tmp)==KStream.theEmptyStream))
				{
					return  BindLocaleIdQuery(new  Compound (( Sexp ) Globals.TRUE,( Compound ) exp.cdr),( Frame ) tmp,env,globals).interleave(( Forzable ) BindLocaleIdQuery(new  Compound (( Sexp ) Globals.FALSE,( Compound ) exp),cframe,env,globals));
				}
				else
				{
					return  BindLocaleIdQuery(new  Compound (( Sexp ) Globals.FALSE,( Compound ) exp),cframe,env,globals);
				}
			}
		}

		public  Flowable  BindLocaleId (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			cframe=cframe.addBinding(new  Binding  (SymbolCatalog.LocaleId,( Flowable ) exp));
			return  cframe;
		}

		/// <summary>
		/// Fails on an empty pair or on any arguments left after the flag. Otherwise it binds
		/// LocaleIdQuery to the flag, which is TRUE or FALSE.
		/// </summary>
		public  Flowable  BindLocaleIdQuery (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((((Compound) Compound.nil)==(exp))||(((Compound) Compound.nil)!=(exp.cdr)))
			{
				return  KStream.theEmptyStream;
			}
			cframe=cframe.addBinding(new  Binding  (SymbolCatalog.LocaleIdQuery,( Flowable ) exp.car));
			return  cframe;
		}

		/// <summary>
		/// The incoming result is cast to a single frame, and the test expression is evaluated in
		/// the environment extended by that frame. If the result is a singleton, it is compared
		/// directly with FALSE: anything else keeps the original frame, and FALSE drops it. If the
		/// test yields several values, each is handed to a continuation together with the original
		/// frame.
		/// </summary>
		public  Flowable  FilterArchiveAttribute (  Flowable  matchresult,  Environment  env,  Globals  globals )
		{
			if(KStream.theEmptyStream==(matchresult))
			{
				return  KStream.theEmptyStream;
			}
			 Flowable  tmp = null;
			tmp=TestArchiveAttribute(env.adjoin(( Frame ) matchresult),globals);
			if(KStream.theEmptyStream==(tmp))
			{
				tmp=KStream.theEmptyStream;
			}
			else
			{
				if(tmp.isSingletonStream())
				{
					if(Globals.FALSE!=(tmp))
					{
						tmp=matchresult;
					}
					else
					{
						tmp=KStream.theEmptyStream;
					}
				}
				else
				{
					tmp=tmp.flatmap(( InternalFunction )new  GenericInternalFunction (  this ,24, matchresult ));
				}
			}
			return  tmp;
		}

		/// <summary>
		/// Builds and applies (EqualQuery FileAttributeArchiveValue (GetIntLiteralValue Enum2)),
		/// with crossCons forming each argument list. Enum2 must already be bound in the
		/// environment.
		/// </summary>
		public  Flowable  TestArchiveAttribute (  Environment  env,  Globals  globals )
		{
			return  env.lookupVariable(SymbolCatalog.EqualQuery).apply(((Sexp) VbFunctionMap.FileAttributeArchiveValue).crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.Enum2).crossCons(( Flowable ) Compound.nil),null,globals).crossCons(( Flowable ) Compound.nil)),null,globals);
		}

		public  Flowable  BindEnum2 (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			cframe=cframe.addBinding(new  Binding  (SymbolCatalog.Enum2,( Flowable ) exp));
			return  cframe;
		}

		public  Flowable  MatchCall (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,( Sexp ) SymbolCatalog.CallType))!=null)
			{
				return  MatchCallArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// The first call argument is bound as the subject and must match once. The continuation
		/// then handles the remaining call arguments.
		/// </summary>
		public  Flowable  MatchCallArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(((Compound) Compound.nil)==(exp)))
			{
				return  MatchOnce(BindSubject(exp.car,cframe,env,globals),env,globals).flatmap(( InternalFunction )new  GenericInternalFunction (  this ,23, exp.cdr , env , globals ));
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a list of exactly one element, which must itself be a nested
		/// ParamList.
		/// </summary>
		public  Flowable  MatchSingleParamList (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(((Compound) Compound.nil)==(exp)||((Compound) Compound.nil)!=(exp.cdr))
			{
				return  KStream.theEmptyStream;
			}
			return  MatchNestedParamList(exp.car,cframe,env,globals);
		}

		public  Flowable  MatchNestedParamList (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,( Sexp ) SymbolCatalog.ParamListType))!=null)
			{
				return  MatchNestedParamListArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Like MatchParamListArgs, this requires at least one argument. Here the first argument
		/// must be a parameter call instead of a plain call.
		/// </summary>
		public  Flowable  MatchNestedParamListArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(((Compound) Compound.nil)==(exp)))
			{
				return  MatchParamCall(exp.car,cframe,env,globals).flatmap(( InternalFunction )new  GenericInternalFunction (  this ,22, exp.cdr , env , globals ));
			}
			return  KStream.theEmptyStream;
		}

		public  Flowable  BindRestFunbParams (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			return  BindRestSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds the whole list, including an empty one, as a segment ending at nil, so this step
		/// never fails. `iseg` is not read.
		/// </summary>
		public  Flowable  BindRestSegment (  Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			return  cframe=cframe.addBinding(new  Binding  (SymbolCatalog.RestFunbParams,( Flowable ) new  SegmentAtom  (( Compound ) exp,( Compound ) Compound.nil)));
		}

		public  Flowable  MatchParamCall (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,( Sexp ) SymbolCatalog.CallType))!=null)
			{
				return  MatchParamCallArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument is bound as the expression, and MatchRepeat is applied to the
		/// resulting frame before the continuation handles the rest.
		/// </summary>
		public  Flowable  MatchParamCallArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(!(((Compound) Compound.nil)==(exp)))
			{
				return  MatchRepeat(BindExpression(exp.car,cframe,env,globals),env,globals).flatmap(( InternalFunction )new  GenericInternalFunction (  this ,21, exp.cdr , env , globals ));
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a list of exactly one element, which must be a ParamList of string-id
		/// arguments.
		/// </summary>
		public  Flowable  MatchSingleStringParamList (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(((Compound) Compound.nil)==(exp)||((Compound) Compound.nil)!=(exp.cdr))
			{
				return  KStream.theEmptyStream;
			}
			return  MatchStringParamList(exp.car,cframe,env,globals);
		}

		public  Flowable  MatchStringParamList (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,( Sexp ) SymbolCatalog.ParamListType))!=null)
			{
				return  MatchStringIdArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments. For (a b), it binds StringId=a and Enum1=b and then
		/// applies the attribute-value test. A single argument (a) fails the second check because
		/// the rest is empty, and (a b c) fails because something follows b.
		/// </summary>
		public  Flowable  MatchStringIdArgs (  Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			if(((Compound) Compound.nil)!=(exp))
			{
				cframe=cframe.addBinding(new  Binding  (SymbolCatalog.StringId,( Flowable ) exp.car));
				exp=exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
			if(((Compound) Compound.nil)!=(exp)&&((Compound) Compound.nil)==(exp.cdr))
			{
				return  FilterAttributeValue128(BindEnum1(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same filtering scheme as FilterArchiveAttribute, but the test reads Enum1 and
		/// compares it with VbaAttributeValue128.
		/// </summary>
		public  Flowable  FilterAttributeValue128 (  Flowable  matchresult,  Environment  env,  Globals  globals )
		{
			if(KStream.theEmptyStream==(matchresult))
			{
				return  KStream.theEmptyStream;
			}
			 Flowable  tmp = null;
			tmp=TestAttributeValue128(env.adjoin(( Frame ) matchresult),globals);
			if(KStream.theEmptyStream==(tmp))
			{
				tmp=KStream.theEmptyStream;
			}
			else
			{
				if(tmp.isSingletonStream())
				{
					if(Globals.FALSE!=(tmp))
					{
						tmp=matchresult;
					}
					else
					{
						tmp=KStream.theEmptyStream;
					}
				}
				else
				{
					tmp=tmp.flatmap(( InternalFunction )new  GenericInternalFunction (  this ,20, matchresult ));
				}
			}
			return  tmp;
		}

		/// <summary>
		/// Builds and applies (EqualQuery VbaAttributeValue128 (GetIntLiteralValue Enum1)). Enum1
		/// must already be bound in the environment.
		/// </summary>
		public  Flowable  TestAttributeValue128 (  Environment  env,  Globals  globals )
		{
			return  env.lookupVariable(SymbolCatalog.EqualQuery).apply(((Sexp) VbFunctionMap.VbaAttributeValue128).crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.Enum1).crossCons(( Flowable ) Compound.nil),null,globals).crossCons(( Flowable ) Compound.nil)),null,globals);
		}

		public  Flowable  BindEnum1 (  Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals )
		{
			cframe=cframe.addBinding(new  Binding  (SymbolCatalog.Enum1,( Flowable ) exp));
			return  cframe;
		}
	}
}

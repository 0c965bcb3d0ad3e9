/*
 * Implements four rewrite rules as one closure, and the id given at construction picks which rule
 * runs. Each rule first matches its argument list against a pattern. A match yields a stream of
 * frames binding pattern variables, and a mismatch yields the empty stream. A matched frame is
 * adjoined to the closure environment, and a builder method looks those variables up to assemble
 * the rewritten expression from operator applications. With CallXOperator as the expression, rules
 * 0, 1 and 3 process every frame lazily through flatmap and call; otherwise, and always for rule
 * 2, only the first frame is used.
 */
using System;
using System.Resources;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment ;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	[Serializable] public class RuleClosure2 : ClosureAtom 
	{
		/// <summary>
		/// Matcher handed to the Sch search in BuildPatternMatch. It accepts an expression shaped
		/// (DotOp X (Id N)) only when N equals the value already bound to NewName, and then binds
		/// Dot to X. Each step returns the empty stream on a shape mismatch, so one failing check
		/// rejects the whole expression.
		/// </summary>
		[Serializable] public class BoundValueMatcher : SchMatcherFunc
	 	{
			private Environment env = null ;
			public BoundValueMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{ if(( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TransformationSymbols.DotOp )) != null ) return MatchArgs (((Compound)(object)exp).cdr,cframe, env, globals)  ; else return KStream.theEmptyStream ;}
			public Flowable MatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Dot is bound to the first operand before the rest is checked. For example,
				// (DotOp a (Id b)) binds Dot to a and passes (Id b) on, but any count of operands
				// other than two fails.
				if( ! ( exp == Compound .nil) ) { cframe = cframe.addBinding( new Binding( TransformationSymbols.Dot, (Flowable) exp.car )); exp = exp .cdr;  }else return KStream.theEmptyStream ; 
				if( exp == Compound.nil || exp .cdr != Compound.nil) return KStream.theEmptyStream; else return MatchFunctor(exp.car,cframe, env, globals)  ;
			}
			public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{ if(( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TransformationSymbols.Id )) != null ) return MatchFrameValue (((Compound)(object)exp).cdr,cframe, env, globals)  ; else return KStream.theEmptyStream ;}
			/// <summary>
			/// Needs exactly one argument and a NewName binding already in cframe, which
			/// BuildPatternMatch adds before matching starts. On success the frame itself is
			/// returned as the result.
			/// </summary>
			public Flowable MatchFrameValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{ if(exp == Compound.nil || exp .cdr != Compound.nil ||  !( cframe.getBinding(TransformationSymbols.NewName ).firstValue().equalp ( exp.car))) return KStream.theEmptyStream ; else return cframe ;}
			public override  Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals )
			{	return 	MatchExpression(  exp,  cframe,  env,  globals)  ;}


		}

		/// <summary>
		/// Rule 3 pattern: the argument list must hold exactly three items. The first two are bound
		/// to OldName and NewName, and the third is searched with BoundValueMatcher. The resulting
		/// frames then pass through SchMatcherInternalFunction, built with the same matcher and
		/// item under the Sch symbol that BuildRuleResult later looks up.
		/// </summary>
		public Flowable BuildPatternMatch(Compound exp,Environment env, Globals globals)
		{Frame frame = PairFrame.nil  ; if(exp == Compound.nil)return  KStream.theEmptyStream; else{frame = frame.addBinding( new Binding (TransformationSymbols.OldName, (Flowable) exp.car)); exp = exp .cdr ; }; if(exp == Compound.nil)return  KStream.theEmptyStream; else{frame = frame.addBinding( new Binding (TransformationSymbols.NewName, (Flowable) exp.car)); exp = exp .cdr ; }; if(exp == Compound.nil || exp .cdr != Compound.nil)return  KStream.theEmptyStream; return  new MatchSchArgs().apply( new SchMatcherFuncList ( new BoundValueMatcher( env ), null ),  exp.car, frame,  env, globals)
	.flatmap( new SchMatcherInternalFunction ( TransformationSymbols.Sch, new SchMatcherFuncList ( new BoundValueMatcher( env ),null) , exp .car , env ))     ;}

		/// <summary>
		/// Builds ChangeVarUsagesBackWhenDot applied to (OldName NewName (Caret (Sch (DotOp Dot (Id
		/// OldName))))), with the innermost applications evaluated first. For example, with OldName
		/// bound to a, the innermost piece is Id applied to (a).
		/// </summary>
		public Flowable BuildRuleResult(Environment env, Globals globals)
		{ return env.lookupVariable(TransformationSymbols.ChangeVarUsagesBackWhenDot).apply(env.lookupVariable(TransformationSymbols.OldName).crossCons(env.lookupVariable(TransformationSymbols.NewName).crossCons(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.DotOp).apply(env.lookupVariable(TransformationSymbols.Dot).crossCons(env.lookupVariable(TransformationSymbols.Id).apply(env.lookupVariable(TransformationSymbols.OldName).crossCons(Compound.nil ), null, globals).crossCons( Compound.nil ))  , null, globals).crossCons( Compound.nil ))  , null, globals).crossCons( Compound.nil )))  , null, globals);}

		/// <summary>
		/// Rule 2 pattern: exactly three arguments, bound in order to OldName, NewName and Code.
		/// Any other length yields the empty stream.
		/// </summary>
		public Flowable ParseTriple(Compound exp, Environment env, Globals globals)
		{Frame frame = PairFrame.nil  ; if(exp.Length() == 3){frame = frame .addBinding(new Binding(TransformationSymbols.OldName, (Flowable)exp.car)); exp = exp.cdr; frame = frame .addBinding(new Binding(TransformationSymbols.NewName, (Flowable)exp.car)); exp = exp.cdr; frame = frame .addBinding(new Binding(TransformationSymbols.Code, (Flowable)exp.car)); exp = exp.cdr; return frame ; } else return KStream.theEmptyStream; }

		/// <summary>
		/// Rule 2 result is the third argument itself, so the rule returns its code operand
		/// unchanged.
		/// </summary>
		public Flowable LookupResultVariable(Environment env, Globals globals)
		{ return env.lookupVariable(TransformationSymbols.Code);}

		/// <summary>
		/// Rule 1 pattern: exactly two arguments. The first becomes Dims, and the second must be a
		/// New form, checked by CheckFunctorAndBind.
		/// </summary>
		public Flowable ParsePatternArgs(Compound exp, Environment env, Globals globals)
		{Frame frame = PairFrame.nil  ; if(exp == Compound.nil)return  KStream.theEmptyStream; else{frame = frame.addBinding( new Binding (TransformationSymbols.Dims, (Flowable) exp.car)); exp = exp .cdr ; }; if(exp == Compound.nil || exp .cdr != Compound.nil)return  KStream.theEmptyStream; return  CheckFunctorAndBind(exp.car,frame, env, globals);}

		public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ if(( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TransformationSymbols.New )) != null ) return BindFirstTail(((Compound)(object)exp).cdr,cframe, env, globals)  ; else return KStream.theEmptyStream ;}

		/// <summary>
		/// The first operand of New becomes TypeKeyword, and an empty New form fails. The remaining
		/// operands, possibly none, are kept together as Data.
		/// </summary>
		public Flowable BindFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{ if(exp != Compound.nil) { cframe = cframe.addBinding( new Binding( TransformationSymbols.TypeKeyword, (Flowable) exp.car )); exp = exp .cdr ; }else return KStream.theEmptyStream ; return  BindSegment( exp,  exp, cframe, env, globals);}

		/// <summary>
		/// Wraps the whole rest list in a SegmentAtom bound to Data and returns the extended frame
		/// as the single match.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return  cframe = cframe.addBinding ( new Binding (TransformationSymbols.Data, (Flowable) (Flowable) new SegmentAtom (exp, Compound.nil)));}

		/// <summary>
		/// Rule 1 result: Array applied to (Dims TypeKeyword).
		/// </summary>
		public Flowable BuildSegmentQuery(Environment env, Globals globals)
		{ return env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.Dims).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons( Compound.nil ))  , null, globals);}

		/// <summary>
		/// Rule 0 pattern, matched in two stages. CheckFunctor matches the first argument, and each
		/// frame it yields goes with the remaining arguments to call label 0, which continues with
		/// CheckEmptyArgs. An empty argument list fails at once.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{Frame frame = PairFrame.nil  ; if(exp != Compound.nil) {  return  CheckFunctor(exp.car, frame, env, globals) .flatmap (   new GenericInternalFunction( (DelayedCallInterface) this, 0, new object[] { exp .cdr, env, globals }));} else return KStream.theEmptyStream;}

		/// <summary>
		/// The remaining arguments must be exactly one item, and that item must be a ParamMarker
		/// form.
		/// </summary>
		public Flowable CheckEmptyArgs(Compound exp, Frame cframe,Environment env, Globals globals)
		{ if(exp != Compound.nil && exp.cdr == Compound.nil ) return  CheckFunctorCall(exp.car,cframe, env, globals)  ; else return KStream.theEmptyStream ;}

		public Flowable CheckFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ if(( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TransformationSymbols.ParamMarker )) != null ) return ReturnFrameIfEmpty(((Compound)(object)exp).cdr,cframe, env, globals)  ; else return KStream.theEmptyStream ;}

		/// <summary>
		/// Accepts only a ParamMarker form with no operands.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{ if(exp == Compound.nil)return  cframe; else return KStream.theEmptyStream;}

		public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ if(( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TransformationSymbols.UserType )) != null ) return CheckEmptyOrSymbol(((Compound)(object)exp).cdr,cframe, env, globals)  ; else return KStream.theEmptyStream ;}

		/// <summary>
		/// UserType must have exactly one operand equal to OrderedDictionaryName. The whole rule
		/// therefore matches only (UserType OrderedDictionaryName) followed by (ParamMarker).
		/// </summary>
		public Flowable CheckEmptyOrSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{ if(exp != Compound.nil && (exp .cdr == Compound.nil) && exp.car.equalp ((Sexp) KnownAtoms.OrderedDictionaryName) ) return  cframe; else return KStream.theEmptyStream;}

		/// <summary>
		/// Rule 0 result: New applied to (UserType(OrderedDictionaryName)
		/// ParamMarker(DotOp(Id(SystemNamespaceString) Id(OrdinalIgnoreCaseComparerName)))). Each
		/// one-element argument list is built on first use and cached in a KnownAtoms slot, so
		/// later calls reuse the same list object.
		/// </summary>
		public Flowable BuildConsCombination(Environment env, Globals globals)
		{ return env.lookupVariable(TransformationSymbols.New).apply(env.lookupVariable(TransformationSymbols.UserType).apply( KnownAtoms.CompoundSlot4 == null? KnownAtoms.CompoundSlot4 = new Compound((Sexp) KnownAtoms.OrderedDictionaryName , Compound.nil): KnownAtoms.CompoundSlot4, null, globals).crossCons(env.lookupVariable(TransformationSymbols.ParamMarker).apply(env.lookupVariable(TransformationSymbols.DotOp).apply(env.lookupVariable(TransformationSymbols.Id).apply(KnownAtoms.CompoundSlot3 == null? KnownAtoms.CompoundSlot3 = new Compound((Sexp) KnownAtoms.SystemNamespaceString , Compound.nil): KnownAtoms.CompoundSlot3, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Id).apply(KnownAtoms.CompoundSlot2 == null? KnownAtoms.CompoundSlot2 = new Compound((Sexp) KnownAtoms.OrdinalIgnoreCaseComparerName , Compound.nil): KnownAtoms.CompoundSlot2 , null, globals).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil ), null, globals).crossCons( Compound.nil ))  , null, globals);}

/// <summary>
/// Continuation entry for GenericInternalFunction. Labels 1 to 3 receive a matched frame at the
/// head of arg, adjoin it to the closure environment and build the result for rules 0, 1 and 3.
/// Label 0 receives a frame from CheckFunctor and resumes rule 0 matching with the rest of the
/// arguments saved in state.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{Flowable ret = null;
switch (label){
case 3:
	 // The adjoined environment is stored in the shared InternalFunction.addjoinresult field
	 // before use, so that field holds the last environment built by any continuation.
	 InternalFunction.addjoinresult= env.adjoin((Frame)(Object)arg.getHead());ret = BuildRuleResult( InternalFunction.addjoinresult,(Globals)(state[0]));break;
case 2:
	 InternalFunction.addjoinresult= env.adjoin((Frame)(Object)arg.getHead());ret = BuildSegmentQuery( InternalFunction.addjoinresult,(Globals)(state[0]));break;
case 1:
	 InternalFunction.addjoinresult= env.adjoin((Frame)(Object)arg.getHead());ret = BuildConsCombination( InternalFunction.addjoinresult,(Globals)(state[0]));break;
case 0:
	ret = CheckEmptyArgs((Compound)(state[0]), (Frame)(Object)arg ,(Environment)(state[1]),(Globals)(state[2]));break;
} return ret;}

		/// <summary>
		/// Selects which of the four rules apply runs; it is fixed at construction and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;

		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the chosen rule's pattern. The exp value decides how results are
		/// produced: CallXOperator asks for every match as a stream, while any other value takes
		/// the first match eagerly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ Flowable result = null;
			Flowable matched = null;
			switch (closureid)
			{
			case 3:
				if(( matched = BuildPatternMatch (args, env, globals)) != KStream.theEmptyStream)
				{
					if(exp!=TransformationSymbols.CallXOperator)
					{result = BuildRuleResult(env.adjoin((Frame)(Object)matched.getHead()),globals);}
					else{
						// Label 3 sends each frame back through call, which adjoins it and runs
						// BuildRuleResult.
						result = matched.flatmap (new GenericInternalFunction( (DelayedCallInterface) this, 3, new object[] { globals }));}
				}
				break;
			case 2:
				if(( matched = ParseTriple (args, env, globals)) != KStream.theEmptyStream)
				{
					result = LookupResultVariable(env.adjoin((Frame)(Object)matched.getHead()),globals);
				}
				break;
			case 1:
				if(( matched = ParsePatternArgs (args, env, globals)) != KStream.theEmptyStream)
				{
					if(exp!=TransformationSymbols.CallXOperator)
					{result = BuildSegmentQuery(env.adjoin((Frame)(Object)matched.getHead()),globals);}
					else{
						result = matched.flatmap (new GenericInternalFunction( (DelayedCallInterface) this, 2, new object[] { globals }));}
				}
				break;
			case 0:
				if(( matched = EvaluateHead (args, env, globals)) != KStream.theEmptyStream)
				{
					if(exp!=TransformationSymbols.CallXOperator)
					{result = BuildConsCombination(env.adjoin((Frame)(Object)matched.getHead()),globals);}
					else{
						result = matched.flatmap (new GenericInternalFunction( (DelayedCallInterface) this, 1, new object[] { globals }));}
				}
				break;
			}
		 // On no match, CallXOperator gets the empty stream and a symbol expression is returned as
		 // is. Any other expression raises OutOfTheLanguageException.
		 if(matched==KStream.theEmptyStream)
		 {
			 if(exp ==TransformationSymbols.CallXOperator) 
			 {
				 result = KStream.theEmptyStream;
			 }
			 else if(exp is SymbolAtom)
			 {
				 result = exp;
			 }
			 else
			 {throw new OutOfTheLanguageException(exp);}
		 }
		 return result;}

		/// <summary>
		/// The copy keeps the rule id but binds to the given environment. Globals is passed as null
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { 	return (ClosureAtom) new RuleClosure2(closureid,env,null); }


	
	}

	
}

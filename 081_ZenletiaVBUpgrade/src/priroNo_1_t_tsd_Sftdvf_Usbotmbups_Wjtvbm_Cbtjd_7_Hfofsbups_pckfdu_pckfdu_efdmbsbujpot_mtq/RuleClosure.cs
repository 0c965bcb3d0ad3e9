/*
 * Implements four matching rules, chosen by closureid when apply receives an argument list. Rule 3
 * splits the arguments into a leading segment plus exactly two trailing items, derives a size from
 * the segment and builds an attribute-list expression. Rule 2 takes one size value and builds a
 * list of two attributes. Rules 1 and 0 accept only an empty list. A match is a frame of bindings
 * adjoined onto the closure's environment, and failure is KStream.theEmptyStream. Further matches
 * are produced lazily through GenericPromise and GenericInternalFunction, which re-enter through
 * call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq {
	[System.Serializable]
	public class RuleClosure : ClosureAtom {
		/// <summary>
		/// The search starts with an empty frame and the segment start equal to the whole list, so
		/// the first candidate segment is empty.
		/// </summary>
		public Flowable StartSequence(Compound exp,Environment env,Globals globals){
			Frame cframe = PairFrame.nil;
			return ContinueSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries split points from left to right. The prefix from iseg up to exp is bound to
		/// ArraySizeSymbol, and the rest must satisfy BindPairFrame. For (a b c d) the rests tried
		/// are (a b c d), (b c d), then (c d), which succeeds with segment (a b).
		/// </summary>
		public Flowable ContinueSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// saveframe keeps the frame without the segment binding, so a resumed search adds a fresh segment
// instead of stacking on this one.
Frame saveframe=cframe;
Flowable currresult=null;
// setEnd mutates segmentfound in place as exp advances. The frame holds this same object, so on a
// match its end is where the loop stopped.
SegmentAtom segmentfound=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolRegistry.ArraySizeSymbol,segmentfound));
while(exp!=Compound.nil)
{
currresult=BindPairFrame(exp,cframe,env,globals);
if(currresult!=KStream.theEmptyStream)
return currresult.interleave(new GenericPromise(this,1,new object[]{exp,iseg,saveframe,env,globals}));
exp=exp.cdr;
segmentfound.setEnd(exp);
}
// This is reached with exp nil, where a length of 0 fails BindPairFrame, so an exhausted search
// yields the empty stream.
return BindPairFrame(exp,cframe,env,globals);
}
		/// <summary>
		/// Succeeds only on a list of exactly two items: the first is bound to IsToNativeSymbol and
		/// the second to IsToRangeSymbol.
		/// </summary>
		public Flowable BindPairFrame(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp.Length()==2){
			  cframe=cframe.addBinding(new Binding(SymbolRegistry.IsToNativeSymbol,exp.car));
			  exp=exp.cdr;
			  cframe=cframe.addBinding(new Binding(SymbolRegistry.IsToRangeSymbol,exp.car));
			  exp=exp.cdr;
			  return cframe;
			}else{
			  return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Builds rule 3's result from the frame adjoined by the caller. SizeSymbol is defined from
		/// ResolveHead and forced eagerly so that later lookups see its value.
		/// </summary>
		public Flowable ResolveGoal(Environment env,Globals globals){
			((Sexp)env.defineVariable(SymbolRegistry.SizeSymbol,ResolveHead(env,globals))).forceAllSolutions();
			Flowable adjustsize;
			// adjustsize is TRUE only when IsToRange and IsToNative are both non-FALSE and Null
			// does not report Size as null.
			if(env.lookupVariable(SymbolRegistry.IsToRangeSymbol).getHead()!=Globals.FALSE){if(env.lookupVariable(SymbolRegistry.IsToNativeSymbol).getHead()!=Globals.FALSE){if(env.lookupVariable(SymbolRegistry.NullSymbol).apply(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE){adjustsize=Globals.FALSE;}else{adjustsize=Globals.TRUE;}}else{adjustsize=Globals.FALSE;}}else{adjustsize=Globals.FALSE;}
			(adjustsize.getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(SymbolRegistry.SizeSymbol,env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpressionSymbol).apply(env.lookupVariable(SymbolRegistry.PlusSymbol).apply(((Sexp)MarshalAtoms.OneValue).crossCons(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			Flowable result;
			// With IsToNative set, the call gets an Id of SizeConstCompound plus either an
			// AttributeObjectInitializer carrying Size, or TRUE when Null reports Size as null.
			// Otherwise it gets the whole ArraySizeSymbol segment through ResultArrow. Each
			// MarshalAtoms compound is created on first use and cached in its static field.
			if(env.lookupVariable(SymbolRegistry.IsToNativeSymbol).getHead()!=Globals.FALSE){result=env.lookupVariable(SymbolRegistry.AttributeListSymbol).apply(env.lookupVariable(SymbolRegistry.AttributeSymbol).apply(env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.ByValArrayCompound!=null?MarshalAtoms.ByValArrayCompound:(MarshalAtoms.ByValArrayCompound=new Compound(MarshalAtoms.MarshalAsAttributeName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.SizeConstCompound!=null?MarshalAtoms.SizeConstCompound:(MarshalAtoms.SizeConstCompound=new Compound(MarshalAtoms.ByValArrayTypeName, Compound.nil)),null,globals).crossCons((env.lookupVariable(SymbolRegistry.NullSymbol).apply(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolRegistry.AttributeObjectInitializerSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.MarshalAsCompound!=null?MarshalAtoms.MarshalAsCompound:(MarshalAtoms.MarshalAsCompound=new Compound(MarshalAtoms.SizeConstName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals):Globals.TRUE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);}else{result=env.lookupVariable(SymbolRegistry.AttributeListSymbol).apply(env.lookupVariable(SymbolRegistry.AttributeSymbol).apply(env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.VbFixedArrayCompound!=null?MarshalAtoms.VbFixedArrayCompound:(MarshalAtoms.VbFixedArrayCompound=new Compound(MarshalAtoms.VbFixedArrayAttributeName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamSymbol).apply(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ArraySizeSymbol).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);}
			return result;
		}
		/// <summary>
		/// Derives the size from the segment. A single element accepted by Number is returned as
		/// is. Failing that, a single element of type RArithmeticExpression is wrapped in
		/// GetLength. Any other segment, including an empty or longer one, gives Compound.nil.
		/// </summary>
		public Flowable ResolveHead(Environment env,Globals globals){
			Sexp segment=env.lookupVariable(SymbolRegistry.ArraySizeSymbol).getHead();
			Flowable currresult=null;
			Frame cframe=PairFrame.nil;
			if((currresult=MatchSegmentHead(segment,cframe,env,globals))!=KStream.theEmptyStream){
			  // Only the first frame of the match is used.
			  env=env.adjoin((Frame)currresult.getHead());
			  return env.lookupVariable(SymbolRegistry.XSymbol);
			}else{
			  if((currresult=MatchSegment(segment,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
			    env=env.adjoin((Frame)currresult.getHead());
			    return env.lookupVariable(SymbolRegistry.GetLengthSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil),null,globals);
			  }else{
			    currresult=PairFrame.nil;
			    return Compound.nil;
			  };
			};
		}
		/// <summary>
		/// Fails unless expr is a SegmentAtom whose elements pass MatchSingle.
		/// </summary>
		public Flowable MatchSegment(Sexp expr,Frame cframe,Environment env,Globals globals){
			Flowable matchres=null;
			if(expr is SegmentAtom){
			  matchres=MatchSingle(((SegmentAtom)expr).segmentValue(),cframe,env,globals);
			  if(matchres==KStream.theEmptyStream){
			    return KStream.theEmptyStream;
			  };
			  cframe=(Frame)matchres;
			}else{
			  return KStream.theEmptyStream;
			};
			return cframe;
		}
		/// <summary>
		/// Requires a one-element list whose item AMHelper.isType accepts as
		/// RArithmeticExpressionSymbol, and binds that item to XSymbol.
		/// </summary>
		public Flowable MatchSingle(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
			  if(AMHelper.isType(SymbolRegistry.RArithmeticExpressionSymbol,exp.car,env,globals)){
			    cframe=cframe.addBinding(new Binding(SymbolRegistry.XSymbol,exp.car));
			  }else{
			    return KStream.theEmptyStream;
			  };
			  return cframe;
			}else{
			  return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSegmentHead(Sexp exp,Frame cframe,Environment env,Globals globals){
			if(exp is SegmentAtom){
			  return MatchCompound(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}else{
			  return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Requires a one-element list, binds its item to XSymbol, then filters the frame through
		/// ApplyMatchResult.
		/// </summary>
		public Flowable MatchCompound(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
			  return ApplyMatchResult(BindHead(exp.car,cframe,env,globals),env,globals);
			}else{
			  return KStream.theEmptyStream;
			};
		}
		public Flowable ApplyMatchResult(Flowable matchresult,Environment env,Globals globals){
			if(matchresult==KStream.theEmptyStream){
			  return KStream.theEmptyStream;
			};
			Flowable currresult=null;
			// Keeps matchresult only when Number(X) answers non-FALSE. A single answer is tested
			// directly. A stream of answers is flatmapped through call label 0, which yields
			// matchresult once per non-FALSE answer, so the frame may appear more than once.
			if((currresult=CallMatchGoal(env.adjoin((Frame)matchresult),globals))==KStream.theEmptyStream){currresult=KStream.theEmptyStream;}else if(currresult.isSingletonStream()){if(currresult!=Globals.FALSE){currresult=matchresult;}else{currresult=KStream.theEmptyStream;};}else{currresult=currresult.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));};
			return currresult;
		}
		public Flowable CallMatchGoal(Environment env,Globals globals){
			return env.lookupVariable(SymbolRegistry.NumberSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil),null,globals);
		}
		public Flowable BindHead(Sexp exp,Frame cframe,Environment env,Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolRegistry.XSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Rule 2 accepts exactly one argument and binds it to SizeSymbol; an empty or longer list
		/// fails.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp,Environment env,Globals globals){
			Frame cframe=PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
			  cframe=cframe.addBinding(new Binding(SymbolRegistry.SizeSymbol,exp.car));
			  return cframe;
			}else{
			  return KStream.theEmptyStream;
			};
		}
		public Flowable BuildPairQuery(Environment env,Globals globals){
			// The first attribute calls VbFixedArrayCompound with Minus(Size, 1) passed through
			// SimplifyArithmeticExpression. The second calls ByValArrayCompound with an
			// initializer carrying the unchanged Size. For Size 10, the first gets the simplified
			// 10 - 1 and the second gets 10.
			return env.lookupVariable(SymbolRegistry.AttributeListSymbol).apply(env.lookupVariable(SymbolRegistry.AttributeSymbol).apply(env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.VbFixedArrayCompound!=null?MarshalAtoms.VbFixedArrayCompound:(MarshalAtoms.VbFixedArrayCompound=new Compound(MarshalAtoms.VbFixedArrayAttributeName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamSymbol).apply(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SimplifyArithmeticExpressionSymbol).apply(env.lookupVariable(SymbolRegistry.MinusSymbol).apply(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(((Sexp)MarshalAtoms.OneValue).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.AttributeSymbol).apply(env.lookupVariable(SymbolRegistry.CallSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.ByValArrayCompound!=null?MarshalAtoms.ByValArrayCompound:(MarshalAtoms.ByValArrayCompound=new Compound(MarshalAtoms.MarshalAsAttributeName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.SizeConstCompound!=null?MarshalAtoms.SizeConstCompound:(MarshalAtoms.SizeConstCompound=new Compound(MarshalAtoms.ByValArrayTypeName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.AttributeObjectInitializerSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).apply(MarshalAtoms.MarshalAsCompound!=null?MarshalAtoms.MarshalAsCompound:(MarshalAtoms.MarshalAsCompound=new Compound(MarshalAtoms.SizeConstName, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SizeSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}
		public Flowable EmptyTailA(Environment env,Globals globals){
			return env.lookupVariable(SymbolRegistry.NotInheritableSymbol).apply(Compound.nil,null,globals);
		}
		public Flowable EmptyTailB(Environment env,Globals globals){
			return env.lookupVariable(SymbolRegistry.ReadOnlySymbol).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// Selects the rule that apply runs; getcopy carries it over.
		/// </summary>
		public int closureid=0;
		public RuleClosure(int cid,Environment env,Globals globals):base(env){ closureid=cid;}
		///<summary> 
		///Binding the function formal arguments and calling it
		///</summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable res=null,expr=null;
			switch(closureid)
			{
				case 3:
				expr=StartSequence(args,env,globals);
				if(expr!=KStream.theEmptyStream)
				{
					// When exp is CallXOperatorSymbol, every match is resolved lazily through call
					// label 2; otherwise only the first frame is resolved.
					if(exp!=SymbolRegistry.CallXOperatorSymbol)
					res=ResolveGoal(env.adjoin((Frame)expr.getHead()),globals);
					else
					res=expr.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
				}
				break;
				case 2:
				expr=MatchFirstElement(args,env,globals);
				if(expr!=KStream.theEmptyStream)
				{
					res=BuildPairQuery(env.adjoin((Frame)expr.getHead()),globals);
				}
				break;
				case 1:
				if(args==Compound.nil)
				{
					// Adjoining PairFrame.nil adds no bindings, so the helper runs in the
					// closure's own environment.
					expr=PairFrame.nil;
					res=EmptyTailA(env.adjoin((Frame)expr.getHead()),globals);
				}
				else
				{
					expr=KStream.theEmptyStream;
				}
				break;
				case 0:
				if(args==Compound.nil)
				{
					expr=PairFrame.nil;
					res=EmptyTailB(env.adjoin((Frame)expr.getHead()),globals);
				}
				else
				{
					expr=KStream.theEmptyStream;
				}
				break;
				default:
				break;
			}
			// With no match, CallXOperatorSymbol gets an empty stream, any other symbol exp is
			// returned unchanged, and other values raise OutOfTheLanguageException.
			if(expr==KStream.theEmptyStream)
			{
			if(exp==SymbolRegistry.CallXOperatorSymbol)
			{res=KStream.theEmptyStream;}
			else if(exp is SymbolAtom)
			{res=exp;}
			else
			{throw new OutOfTheLanguageException(exp);}
			}
			return res;
		}

		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable res=null;
			switch(label){
			case 2:
			// The adjoined environment is stored in the static InternalFunction.addjoinresult
			// before ResolveGoal runs with it.
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			res=ResolveGoal(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case 1:
			// state holds the exp, iseg, saveframe, env and globals captured in ContinueSequence.
			// The cdr skips the split point already returned.
			res=ContinueSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
			case 0:
			// state[0] is the frame captured in ApplyMatchResult, returned only for a non-FALSE
			// Number answer.
			if(arg!=Globals.FALSE)
			{res=(Flowable)state[0];}
			else
			return KStream.theEmptyStream;
			break;
			default:break;
			}
			return res;
		}

		/// <summary>
		/// The copy keeps closureid over the given environment. globals is passed as null, and the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){return new RuleClosure(closureid,env,null);}

	}
}

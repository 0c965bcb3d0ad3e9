/*
 * Rewrites matched expression trees into replacement call expressions. Each MatchClosure carries
 * an id that picks one of four rules in apply. A rule binds its single argument, then matches it
 * through chains of small matcher methods. Each matcher returns an extended Frame on success or
 * KStream.theEmptyStream on failure, and the rule builds its result from the bindings using
 * functions looked up in the environment. Where a pattern has several candidates, flatmap and
 * interleave receive GenericInternalFunction or GenericPromise objects that hold this closure, a
 * numeric label and a state array, and call routes each label back to the matching method. Rule 0
 * also sets environment variables and adds declarations to the current sub before it returns its
 * result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq{
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using WfeHelper=Zenletia.Kablok.Runtime.matcher.WfeHelper;
using AMHelper=Zenletia.Kablok.Runtime.matcher.AMHelper;
using MUtils=Zenletia.Kablok.Runtime.matcher.MUtils;

	/// <summary>
	/// A ClosureAtom whose apply runs one of four rewrite rules chosen by closureid. The env passed
	/// to the base is the environment that rule bindings are adjoined to. Every matcher below takes
	/// the pattern piece, the frame built so far, the environment and globals.
	/// </summary>
	[Serializable()]
	public class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs (0 to 3), and getcopy carries it into copies. Any other
		/// value matches no case, so both locals stay null and apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only the id and the environment are kept. globals is accepted but not stored, which is
		/// why getcopy can pass null.
		/// </summary>
		public MatchClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}
		/// <summary>
		/// Binds the argument list into a one-element frame, adjoins it to env and runs the rule.
		/// If the list isn't exactly one element long, the binding is the empty stream and the
		/// fallback below decides the result. A rule whose pattern doesn't match returns
		/// Compound.nil rather than the empty stream, so that case never reaches the fallback.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable value=null;Flowable bound=null;
			switch(closureid)
			{
				// Rule 3 passes the single argument, bound as X, to MapTagProperty.
				case 3:
					bound=BindSingleArg(args,env,globals);
					if(bound!=KStream.theEmptyStream)
					value=ApplyBoundArgs(env.adjoin((Frame)(object)bound.getHead()),globals);
					break;
				// Rule 2 rewrites Call(DotRef(X, Y), ParamList(), TRUE) into a funcall of the
				// Activate member on X.
				case 2:
					bound=BindFirstArg(args,env,globals);
					if(bound!=KStream.theEmptyStream)
					value=RunFirstMatch(env.adjoin((Frame)(object)bound.getHead()),globals);
					break;
				// Rule 1 rewrites a bare DotRef, or an AssignRef whose target is a DotRef, into
				// reading or assigning the StartPosition member.
				case 1:
					bound=BindFirstPattern(args,env,globals);
					if(bound!=KStream.theEmptyStream)
					value=RunSecondMatch(env.adjoin((Frame)(object)bound.getHead()),globals);
					break;
				// Rule 0 rewrites Call(DotRef(X, Y), ParamList(...), TRUE) into a Show call, a
				// ShowDialog call or the application-start sequence, depending on the parameters
				// and on environment flags.
				case 0:
					bound=BindFirstSimple(args,env,globals);
					if(bound!=KStream.theEmptyStream)
					value=RunMatchChain(env.adjoin((Frame)(object)bound.getHead()),globals);
					break;
			}
			// Reached only when the argument count was wrong. The CallXOperator symbol yields the
			// empty stream, any other SymbolAtom is returned unchanged, and every other expression
			// throws OutOfTheLanguageException.
			if(bound==KStream.theEmptyStream)
			{
				if(exp==SymbolRegistry.CallXOperator)
				value=KStream.theEmptyStream;
				else
				if(exp is SymbolAtom)
				{
					value=exp;
				}
				else
				throw new OutOfTheLanguageException(exp);
			}
			return value;
		}
		/// <summary>
		/// A copy keeps the rule id but binds to the given environment. globals is passed as null
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {return new MatchClosure(closureid,env,null);}
		/// <summary>
		/// Continuation dispatcher for the stream objects built below. Each label unpacks its state
		/// array in the same order the creator packed it and calls the matching method. arg is the
		/// element the stream hands over, which is a Frame from the previous matcher step for most
		/// labels.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			switch(label)
			{
				case 26:
					return MatchArgsChainAlt((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 25:
					return ReturnFrameIfTrue((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 24:
					return BindSingleFrame((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 23:
					return MatchSegmentPattern(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				case 22:
					return MatchSegmentAlt((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 21:
					return MatchSegmentAltCore(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				case 20:
					return ConditionalReduce(arg,(Environment)state[0],(Globals)state[1]);
				case 19:
					return ReturnFrameIfFalse((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 18:
					return MatchNestedSegment((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				// Labels 17, 7 and 0 are the per-value filters used by AdjoinMatchResult,
				// ApplyMatchResult and MatchSequenceAdjoin when their test yields several values.
				// A non-FALSE value keeps the frame saved in state[0], and FALSE drops it.
				case 17:
					if(arg!=Globals.FALSE)
					return(Flowable)state[0];
					else
					return KStream.theEmptyStream;
				case 16:
					return ConditionalConstant(arg,(Environment)state[0],(Globals)state[1]);
				case 15:
					return MatchAltChain((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 14:
					return ReturnFrameIfNotTrue((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 13:
					return MatchPairArgs((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 12:
					return ReturnFrameIfSingleTrue((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				// Labels 11 down to 8 form the alternative chain started by MatchSingleBody, tried
				// in this order: Paren(ZeroValue), IdRef(VbModelessSymbol),
				// Paren(IdRef(VbModelessSymbol)), then a VbIdReference whose constant value equals
				// ZeroValue. Each step interleaves its own matches with a GenericPromise for the
				// next label, so the later alternatives stay deferred behind the earlier ones.
				case 11:
					return MatchWrappedTail((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,10,new object[]{state[0],state[1],state[2],state[3]}));
				case 10:
					return MatchWrappedBody((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,9,new object[]{state[0],state[1],state[2],state[3]}));
				case 9:
					return MatchWrappedAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,8,new object[]{state[0],state[1],state[2],state[3]}));
				case 8:
					return MatchWrapped((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				case 7:
					if(arg!=Globals.FALSE)
					return(Flowable)state[0];
					else
					return KStream.theEmptyStream;
				case 6:
					return MatchSequenceRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				case 5:
					return CheckSequenceEnd((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
				// Labels 4 down to 1 mirror that chain for MatchSequenceTailHead, using OneValue
				// and VbModalSymbol: Paren(OneValue), IdRef(VbModalSymbol),
				// Paren(IdRef(VbModalSymbol)), then a VbIdReference whose constant value equals
				// OneValue.
				case 4:
					return MatchSequenceAltC((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[]{state[0],state[1],state[2],state[3]}));
				case 3:
					return MatchSequenceAltB((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{state[0],state[1],state[2],state[3]}));
				case 2:
					return MatchSequenceAltA((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{state[0],state[1],state[2],state[3]}));
				case 1:
					return MatchSequenceStep((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				case 0:
					if(arg!=Globals.FALSE)
					return(Flowable)state[0];
					else
					return KStream.theEmptyStream;
			}
			// Labels with no case fall through to null.
			return null;
		}
		/// <summary>
		/// Succeeds only for a one-element argument list, binding that element as X in a fresh
		/// frame. An empty or longer list gives the empty stream, which apply treats as a wrongly
		/// formed call.
		/// </summary>
		public Flowable BindSingleArg(Compound exp,Environment env, Globals globals)
		{Frame value=PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				value=value.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				return value;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the MapTagProperty function to a one-element list holding X's value and returns
		/// its result unchanged.
		/// </summary>
		public Flowable ApplyBoundArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MapTagProperty).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals);
		}
		/// <summary>
		/// Same one-element check as BindSingleArg, but the element is bound as Expression so that
		/// the rule can match it against a pattern.
		/// </summary>
		public Flowable BindFirstArg(Compound exp,Environment env, Globals globals)
		{Frame value=PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				value=value.addBinding(new Binding(SymbolRegistry.Expression,(Flowable)exp.car));
				return value;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 entry point. It adds no logic of its own.
		/// </summary>
		public Flowable RunFirstMatch(Environment env, Globals globals)
		{
			return MatchFirstCore(env,globals);
		}
		/// <summary>
		/// Matches the head of Expression against Call(DotRef(X, Y), ParamList(), TRUE), starting
		/// from an empty frame. On success only the first solution is adjoined and the rewrite is
		/// built from X; otherwise Compound.nil is returned. For Call(DotRef(a, b), ParamList(),
		/// TRUE), X is a and Y is b.
		/// </summary>
		public Flowable MatchFirstCore(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.Expression).getHead();Flowable matched=null;Frame frame=PairFrame.nil;
			if((matched=MatchFunctorTail(expb,frame,env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				// The result is built inside out: ArrowRes on X, then an IdKeyword form over a
				// one-element list holding ActivateSymbol, then DotKeyword joining the two, then
				// FuncallKeyword with no arguments. The ?? assignment builds that list on the
				// first call and caches it in FormSymbols.CompoundSlot043.
				Flowable result=env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot043??(FormSymbols.CompoundSlot043=new Compound((Sexp)FormSymbols.ActivateSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals);
				return result;
			}
			else
			{
				// A non-matching expression yields an empty list, which apply returns as is.
				return Compound.nil;
			}
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a compound with Call as
		/// its functor. Its cdr, the argument list, is then matched element by element.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Call))!=null)
			{
				return MatchArgsChain(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a DotRef with two elements. Each resulting frame goes through
		/// label 26 to MatchArgsChainAlt, together with the remaining arguments.
		/// </summary>
		public Flowable MatchArgsChain(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchFunctorHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,26,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must be a ParamList with no elements. Each frame then goes through
		/// label 25 to ReturnFrameIfTrue with whatever is left.
		/// </summary>
		public Flowable MatchArgsChainAlt(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable bodies=MatchFunctorBody(exp.car,cframe,env, globals);
				return bodies.flatmap(new GenericInternalFunction(this,25,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Ends the chain: the remaining arguments must be exactly one element equal to
		/// Globals.TRUE. A missing or extra trailing element makes the whole Call fail.
		/// </summary>
		public Flowable ReturnFrameIfTrue(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(Globals.TRUE))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a ParamList form and hands its arguments to ReturnFrameIfEmpty.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamList))!=null)
			{
				return ReturnFrameIfEmpty(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on an empty list and returns the frame unchanged.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp==Compound.nil)
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a DotRef form and binds its two arguments.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindTwoPatterns(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements and binds them in order as X and Y, so DotRef(a, b) gives
		/// X = a and Y = b. Any other length gives the empty stream.
		/// </summary>
		public Flowable BindTwoPatterns(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Identical check to BindFirstArg, used by rule 1.
		/// </summary>
		public Flowable BindFirstPattern(Compound exp,Environment env, Globals globals)
		{Frame value=PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				value=value.addBinding(new Binding(SymbolRegistry.Expression,(Flowable)exp.car));
				return value;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1 entry point. It adds no logic of its own.
		/// </summary>
		public Flowable RunSecondMatch(Environment env, Globals globals)
		{
			return MatchSecondCore(env,globals);
		}
		/// <summary>
		/// Tries two patterns on Expression, in order. The first is a plain DotRef(X, Y), rewritten
		/// into the StartPosition member of X. The second is AssignRef(DotRef(X, Z), Y), rewritten
		/// into an assignment of that member from GetStartupPosition(Y). When neither matches, the
		/// result is Compound.nil.
		/// </summary>
		public Flowable MatchSecondCore(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.Expression).getHead();Flowable matched=null;
			Frame value=PairFrame.nil;
			bool noMatch=((matched=MatchFourthFunctor(expb,value,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				// The result is DotKeyword applied to ArrowRes(X) and to IdKeyword over the
				// StartPositionSymbol list cached in CompoundSlot044.
				Flowable result=env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot044??(FormSymbols.CompoundSlot044=new Compound((Sexp)FormSymbols.StartPositionSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals);
				return result;
			}
			else
			{
			// In this second pattern Y is the assigned value, not the DotRef's second element,
			// which this pattern binds as Z instead.
			noMatch=((matched=MatchSecondFunctor(expb,value,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				// Builds AssignKeyword(Dot(ArrowRes(X), Id(StartPosition)),
				// GetStartupPosition(Y)). It shares the cached CompoundSlot044 list with the first
				// branch.
				Flowable result=env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot044??(FormSymbols.CompoundSlot044=new Compound((Sexp)FormSymbols.StartPositionSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetStartupPosition).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
				return result;
			}
			else
			{
				return Compound.nil;
			}
			}
		}
		/// <summary>
		/// Accepts an AssignRef form. Its first argument must be a DotRef and, through label 24,
		/// exactly one further argument must follow.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AssignRef))!=null)
			{
				return MatchSecondArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchThirdFunctor(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,24,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single remaining element, the assigned value, as Y. Zero or several remaining
		/// elements fail.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The DotRef in the assignment target is bound through BindTwoArgs.
		/// </summary>
		public Flowable MatchThirdFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindTwoArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two DotRef elements as X and Z, leaving Y free for the assigned value.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Z,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The plain DotRef alternative of rule 1.
		/// </summary>
		public Flowable MatchFourthFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindTwoFrame(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two DotRef elements as X and Y. Any length other than two fails.
		/// </summary>
		public Flowable BindTwoFrame(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Identical check to BindFirstArg, used by rule 0.
		/// </summary>
		public Flowable BindFirstSimple(Compound exp,Environment env, Globals globals)
		{Frame value=PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				value=value.addBinding(new Binding(SymbolRegistry.Expression,(Flowable)exp.car));
				return value;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 0 entry point. It adds no logic of its own.
		/// </summary>
		public Flowable RunMatchChain(Environment env, Globals globals)
		{
			return RunMatchChainCore(env,globals);
		}
		/// <summary>
		/// Tries three Call patterns on Expression. All need DotRef(X, Y) as the first argument, a
		/// ParamList as the second and TRUE last; they differ only in the ParamList. The first
		/// accepts one modal argument and leads to ShowDialog, and the second accepts one modeless
		/// argument and leads to Show. The third binds any parameters as Params and goes to
		/// FinalizeMatch. Order matters: the third accepts every ParamList, so placed earlier it
		/// would capture the calls meant for the first two.
		/// </summary>
		public Flowable RunMatchChainCore(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.Expression).getHead();Flowable matched=null;
			Frame value=PairFrame.nil;
			bool noMatch=((matched=MatchSequenceFunctor(expb,value,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				return RunSequenceStep(env,globals);
			}
			else
			{
			noMatch=((matched=MatchAltSecond(expb,value,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				Flowable result=null;
				// When the SwFeatureLoadByHelper feature is on, the call goes through the Helpers
				// extension-method call with FormsHelperSymbol, ArrowRes(X) and ExecuteShowName.
				// Otherwise it becomes a funcall of Dot(ArrowRes(X), Id(Show)) with no arguments,
				// using the list cached in CompoundSlot050.
				if(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(Compound.nil),null, globals).getHead()!=Globals.FALSE)
				result=MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.FormsHelperSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormSymbols.ExecuteShowName).crossCons(Compound.nil))),null, globals);
				else
				{
				result=env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot050??(FormSymbols.CompoundSlot050=new Compound((Sexp)FormSymbols.ShowSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals);
				}
				return result;
			}
			else
			{
			noMatch=((matched=MatchThirdArgs(expb,value,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				return FinalizeMatch(env,globals);
			}
			else
			{
				// When no pattern matches, the rule yields Compound.nil, which apply returns as
				// its result.
				return Compound.nil;
			}
			}
			}
		}
		/// <summary>
		/// Handles the catch-all ParamList case in a fixed order, because each step reads variables
		/// the earlier ones set. FixFirstParam is defined as an empty Segment. MatchAssignment may
		/// overwrite it and Params. Then a FixFirstParam equal to DefaultValue() is replaced by
		/// ZeroValue. Finally the guard chooses the application-start rewrite,
		/// BuildConditionBranch, or the helper call.
		/// </summary>
		public Flowable FinalizeMatch(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.FixFirstParam,env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null, globals))).forceAllSolutions();
			// Splits Params into a mode argument and the rest. It has to run after FixFirstParam
			// is defined, because it assigns that variable with setVariable.
			MatchAssignment(env,globals).forceAllSolutions();
			(env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.FixFirstParam).crossCons(env.lookupVariable(SymbolRegistry.DefaultValue).apply(Compound.nil,null, globals).crossCons(Compound.nil)),null, globals).getHead()==Globals.FALSE?(Flowable)Globals.TRUE:env.setVariable(SymbolRegistry.FixFirstParam,(Flowable)FormSymbols.ZeroValue)).forceAllSolutions();
			// notForm is TRUE exactly when IsMigratingAForm is FALSE.
			Flowable notForm;
			if(env.lookupVariable(SymbolRegistry.IsMigratingAForm).getHead()!=Globals.FALSE)
			notForm=Globals.FALSE;
			else
			notForm=Globals.TRUE;
			// The guard is FALSE unless notForm holds and CurrentSub matches the SubDecl pattern;
			// because of &&, CheckMatchSucceeded runs only when notForm holds. ConditionalReduce,
			// through label 20, then turns a FALSE context check into a comparison of
			// CurrentSubName with MainSymbol. So a sub whose name equals MainSymbol passes even
			// when the context pattern fails.
			Flowable guard;
			if(notForm.getHead()!=Globals.FALSE&&CheckMatchSucceeded(env,globals).getHead()!=Globals.FALSE)
			guard=EvaluateNestedMatch(env,globals).flatmap(new GenericInternalFunction(this,20,new object[]{env,globals}));
			else
			guard=Globals.FALSE;
			// A passing guard emits the application-start sequence instead of any Show call.
			if(guard.getHead()!=Globals.FALSE)
			return BuildConditionPair(env,globals);
			// With the feature off, BuildConditionBranch chooses between Show and ShowDialog from
			// the integer value of FixFirstParam.
			if(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE)
			return BuildConditionBranch(env,globals);
			// With the feature on, the helper call receives FormsHelperSymbol, ArrowRes(X) and
			// ExecuteShowName, followed by FixFirstParam crossAppended with ArrowRes(Params).
			return MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.FormsHelperSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormSymbols.ExecuteShowName).crossCons(env.lookupVariable(SymbolRegistry.FixFirstParam).crossAppend(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil),null, globals).crossAppend(Compound.nil))))),null, globals);
		}
		/// <summary>
		/// Reports TRUE when CurrentSub has the shape SubDecl(..., ArgList(...), ..., last element)
		/// and FALSE otherwise. The bindings are discarded; only success matters.
		/// </summary>
		public Flowable CheckMatchSucceeded(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.CurrentSub).getHead();
			Frame value=PairFrame.nil;
			if(MatchGuardFunctor(expb,value,env,globals)!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts a SubDecl form and matches its arguments as a segment pattern.
		/// </summary>
		public Flowable MatchGuardFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.SubDecl))!=null)
			{
				return MatchGuardArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the segment search at the beginning of the list, so S1 begins empty.
		/// </summary>
		public Flowable MatchGuardArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchSegmentPattern(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Segment search. S1 is bound to a SegmentAtom running from iseg up to exp, so it grows
		/// one element per failed split. The first split whose rest matches is returned,
		/// interleaved with a promise (label 23) that resumes one element further on. For
		/// SubDecl(a, ArgList(p), s), the split before a fails; then S1 = [a], ArgList(p) binds
		/// Args, S2 is empty and Statement is s.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{Frame original=cframe;Flowable result=null;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			// The same SegmentAtom stays bound while setEnd moves its end, so the binding follows
			// the loop without rebuilding the frame.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)segment));
			while(exp!=Compound.nil)
			{
				if((result=MatchRemainingPattern(exp,cframe,env, globals))!=KStream.theEmptyStream)
				{
					// The resume starts from original rather than cframe, so S1 is bound afresh
					// instead of twice. Label 23 restarts at state[0].cdr, the element after this
					// split.
					return result.interleave(new GenericPromise(this,23,new object[]{exp,iseg,original,env,globals}));
				}
				exp=exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop exp is nil, so this call returns the empty stream: an exhausted list
			// can't supply the required ArgList.
			return MatchRemainingPattern(exp,cframe,env, globals);
		}
		/// <summary>
		/// The element at the split must be an ArgList. Each resulting frame continues through
		/// label 22 with the elements after it.
		/// </summary>
		public Flowable MatchRemainingPattern(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchSegmentHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,22,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the second segment search right after the ArgList.
		/// </summary>
		public Flowable MatchSegmentAlt(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchSegmentAltCore(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same segment search as MatchSegmentPattern, binding S2 between the ArgList and the end,
		/// with label 21 for resumption. BindSegmentEnd succeeds only when one element is left, so
		/// the only successful split leaves S2 holding everything except the final element.
		/// </summary>
		public Flowable MatchSegmentAltCore(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{Frame original=cframe;Flowable result=null;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S2,(Flowable)segment));
			while(exp!=Compound.nil)
			{
				if((result=BindSegmentEnd(exp,cframe,env, globals))!=KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this,21,new object[]{exp,iseg,original,env,globals}));
				}
				exp=exp.cdr;
				segment.setEnd(exp);
			}
			return BindSegmentEnd(exp,cframe,env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element remains and binds it as Statement; this is what
		/// fixes S2's length.
		/// </summary>
		public Flowable BindSegmentEnd(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Statement,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an ArgList and binds all of its arguments as Args.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgList))!=null)
			{
				return MatchSegmentTail(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds the whole list as one SegmentAtom running to the end. This never fails, so any
		/// argument list matches, including an empty one.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.Args,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Asks ContextTool for the current context and reports TRUE when it matches Bag(Set(X,
		/// ...), TRUE), and FALSE otherwise. X is the value rule 0 already bound in env.
		/// </summary>
		public Flowable EvaluateNestedMatch(Environment env, Globals globals)
		{Sexp wex=MUtils.the_sexecuting(SymbolRegistry.GetCurrentContext, env.lookupVariable(SymbolRegistry.ContextTool)).apply(Compound.nil,null, globals).getHead();
			Frame value=PairFrame.nil;
			if(MatchNestedFunctor(wex,value,env,globals)!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts a Bag form. Its first argument goes to MatchNestedHead and, through label 19,
		/// the rest must be exactly TRUE.
		/// </summary>
		public Flowable MatchNestedFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Bag))!=null)
			{
				return MatchNestedArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNestedArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchNestedHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,19,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the remaining list is exactly one element equal to Globals.TRUE, and
		/// returns the frame unchanged.
		/// </summary>
		public Flowable ReturnFrameIfFalse(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(Globals.TRUE))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a Set form and matches its arguments with MatchNestedBody.
		/// </summary>
		public Flowable MatchNestedHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Set))!=null)
			{
				return MatchNestedBody(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Set's first element is bound as Id and kept only if it equals X. The rest of the Set
		/// is then bound as S1 through label 18, so Set(x) and Set(x, y, z) both match when x
		/// equals X.
		/// </summary>
		public Flowable MatchNestedBody(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=AdjoinMatchResult(BindTermFrame(exp.car,cframe,env, globals),env, globals);
				return heads.flatmap(new GenericInternalFunction(this,18,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNestedSegment(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return BindNestedSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds the remaining Set elements as one SegmentAtom. This never fails.
		/// </summary>
		public Flowable BindNestedSegment(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Filters a match through a test. An empty match stays empty; otherwise CheckMatchResult
		/// runs in env extended with the match frame. An empty test result fails, a single
		/// non-FALSE value keeps matchresult, and a single FALSE drops it. A multi-valued result is
		/// filtered value by value through label 17.
		/// </summary>
		public Flowable AdjoinMatchResult(Flowable matchresult,Environment env, Globals globals)
		{Flowable value=null;
			if(matchresult==KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			value=CheckMatchResult(env.adjoin((Frame)(object)matchresult),globals);
			if(value==KStream.theEmptyStream)
			{
			value=KStream.theEmptyStream;
			}
			else
			if(value.isSingletonStream())
			{
			if(value!=Globals.FALSE)
			{
			value=matchresult;
			}
			else
			{
			value=KStream.theEmptyStream;
			}
			}
			else
			{
			// Each non-FALSE value yields matchresult again, so one frame can appear once per
			// passing value.
			value=value.flatmap(new GenericInternalFunction(this,17,new object[]{matchresult}));
			}
			return value ;}
		/// <summary>
		/// The test for the Set's first element.
		/// </summary>
		public Flowable CheckMatchResult(Environment env, Globals globals)
		{
			return TestMatchTrue(env,globals);
		}
		/// <summary>
		/// Binds exp as Id without any check; the test that follows decides whether the binding is
		/// kept.
		/// </summary>
		public Flowable BindTermFrame(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolRegistry.Id,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Compares the value bound as Id with X through BindExprFrame and turns the outcome into
		/// TRUE or FALSE.
		/// </summary>
		public Flowable TestMatchTrue(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.Id).getHead();
			if(BindExprFrame(expb,PairFrame.nil,env,globals)!=KStream.theEmptyStream)
			return Globals.TRUE;
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Succeeds, returning cframe unchanged, only when expr is equalp to the head of X's value
		/// in env.
		/// </summary>
		public Flowable BindExprFrame(Sexp expr,Frame cframe,Environment env, Globals globals)
		{
			if(!(expr.equalp(env.lookupVariable(SymbolRegistry.X).getHead())))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Continuation of the guard in FinalizeMatch. A symbolic value means the condition
		/// couldn't be reduced, so it throws. TRUE passes through, and FALSE is replaced by
		/// IsEqual(MainSymbol, CurrentSubName), which ConditionalConstant checks through label 16.
		/// </summary>
		public Flowable ConditionalReduce(Sexp arg,Environment env, Globals globals)
		{
			if(arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if(arg==Globals.FALSE)
			{
				Flowable equal=env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)FormSymbols.MainSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentSubName).crossCons(Compound.nil)),null, globals);
				return equal.flatmap(new GenericInternalFunction(this,16,new object[]{env,globals}));
			}
			return arg;
		}
		/// <summary>
		/// Final check of that fallback comparison: a symbolic value throws; otherwise the value is
		/// returned as the guard.
		/// </summary>
		public Flowable ConditionalConstant(Sexp arg,Environment env, Globals globals)
		{
			if(arg.symbolicP())
			throw new UnknownErrorException("Condition not reducible to constant");
			if(arg==Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Application-start rewrite, in this order: reset ContextTool values and set RemoveMsg1047
		/// to TRUE. Then add two top-level funcalls to CurrentSub:
		/// ApplicationSetCompatibleTextRendering with FALSE, and ApplicationEnableVisualStyles with
		/// no arguments. Finally return Call(Id(ApplicationRun), ArrowRes(X)). Each side effect is
		/// forced with forceAllSolutions so it takes place before the next step.
		/// </summary>
		public Flowable BuildConditionPair(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(SymbolRegistry.ResetValues, env.lookupVariable(SymbolRegistry.ContextTool)).apply(Compound.nil,null, globals).forceAllSolutions();
			env.setVariable(SymbolRegistry.RemoveMsg1047,(Flowable)Globals.TRUE).forceAllSolutions();
			MUtils.the_sexecuting(SymbolRegistry.AddTopLevelDecl, env.lookupVariable(SymbolRegistry.CurrentSub)).apply(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot049??(FormSymbols.CompoundSlot049=new Compound((Sexp)FormSymbols.ApplicationSetCompatibleTextRendering,Compound.nil)),null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolRegistry.AddTopLevelDecl, env.lookupVariable(SymbolRegistry.CurrentSub)).apply(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot048??(FormSymbols.CompoundSlot048=new Compound((Sexp)FormSymbols.ApplicationEnableVisualStyles,Compound.nil)),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).forceAllSolutions();
			Flowable result=env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot047??(FormSymbols.CompoundSlot047=new Compound((Sexp)FormSymbols.ApplicationRun,Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
			return result ;}
		/// <summary>
		/// Reads GetIntLiteralValue of FixFirstParam. A value equal to ZeroValue gives a call of
		/// Show on ArrowRes(X) with ArrowRes(Params) appended as arguments, and OneValue gives the
		/// same call with ShowDialog. Anything else gives a funcall of Show with no arguments. For
		/// example, with parameters (m, o) and the feature off, AssignOrFail sets FixFirstParam to
		/// m and Params to Segment(o).
		/// </summary>
		public Flowable BuildConditionBranch(Environment env, Globals globals)
		{Sexp expb=env.lookupVariable(SymbolRegistry.GetIntLiteralValue).apply(env.lookupVariable(SymbolRegistry.FixFirstParam).crossCons(Compound.nil),null, globals).getHead();Flowable matched=null;
			bool noMatch=((matched=MatchLiteralTrue(expb,PairFrame.nil,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				Flowable result=env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot050??(FormSymbols.CompoundSlot050=new Compound((Sexp)FormSymbols.ShowSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil),null, globals).crossAppend(Compound.nil)),null, globals);
				return result ;}
			else
			{
			noMatch=((matched=MatchLiteralEmpty(expb,PairFrame.nil,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				Flowable result=env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot051??(FormSymbols.CompoundSlot051=new Compound((Sexp)FormSymbols.ShowDialogSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil),null, globals).crossAppend(Compound.nil)),null, globals);
				return result ;}
			else
			{
				matched=PairFrame.nil;
				env=env.adjoin((Frame)(object)matched.getHead());
				// When no mode value matches, Params isn't passed and Show is called with no
				// arguments.
				Flowable result=env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot050??(FormSymbols.CompoundSlot050=new Compound((Sexp)FormSymbols.ShowSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals);
				return result ;}
			}
		}
		/// <summary>
		/// Succeeds only when expr equals OneValue, which selects the ShowDialog branch.
		/// </summary>
		public Flowable MatchLiteralEmpty(Sexp expr,Frame cframe,Environment env, Globals globals)
		{
			if(!(expr.equalp(FormSymbols.OneValue)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when expr equals ZeroValue, which selects the Show branch.
		/// </summary>
		public Flowable MatchLiteralTrue(Sexp expr,Frame cframe,Environment env, Globals globals)
		{
			if(!(expr.equalp(FormSymbols.ZeroValue)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches Params from an empty frame, first as a two-element segment (First, Second), then
		/// as a one-element segment (First). Two elements go to AssignOrFail and one goes to
		/// AssignFromMatch. An empty or longer Params leaves the variables unchanged and returns
		/// Compound.nil.
		/// </summary>
		public Flowable MatchAssignment(Environment env, Globals globals)
		{Sexp exp=env.lookupVariable(SymbolRegistry.Params).getHead();Flowable matched=null;
			bool noMatch=((matched=MatchSegmentFrame(exp,PairFrame.nil,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				return AssignOrFail(env,globals);
			}
			else
			{
			noMatch=((matched=MatchSegmentBind(exp,PairFrame.nil,env,globals))==KStream.theEmptyStream);
			if(!noMatch)
			{
				env=env.adjoin((Frame)(object)matched.getHead());
				return AssignFromMatch(env,globals);
			}
			else
			{
				return Compound.nil;
			}
			}
		}
		/// <summary>
		/// One parameter. Params becomes an empty Segment first; then FixFirstParam is set from
		/// First, or, with the feature on, from AssignFallback. AssignFallback runs inside that
		/// same statement and overwrites Params again, so with the feature on Params ends as a
		/// one-element Segment instead of the empty one.
		/// </summary>
		public Flowable AssignFromMatch(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.Params,env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null, globals)).forceAllSolutions();
			return env.setVariable(SymbolRegistry.FixFirstParam,(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolRegistry.First):AssignFallback(env,globals)));
		}
		public Flowable AssignFallback(Environment env, Globals globals)
		{
			// Params becomes a one-element Segment holding Me() when IsAForm says the current
			// module is a form, and Nothing() otherwise. The returned value, which becomes
			// FixFirstParam, is First forced to Integer through ForceTypeExtMethod.
			env.setVariable(SymbolRegistry.Params,env.lookupVariable(SymbolRegistry.Segment).apply((env.lookupVariable(SymbolRegistry.IsAForm).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolRegistry.Nothing).apply(Compound.nil,null, globals):env.lookupVariable(SymbolRegistry.Me).apply(Compound.nil,null, globals)).crossCons(Compound.nil),null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ForceTypeExtMethod).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil,null, globals).crossCons(env.lookupVariable(SymbolRegistry.First).crossCons(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Succeeds only for a SegmentAtom whose value has exactly one element, binding it as
		/// First. Any other expression fails.
		/// </summary>
		public Flowable MatchSegmentBind(Sexp expr,Frame cframe,Environment env, Globals globals)
		{Flowable bound=null;
			if(expr is SegmentAtom)
			{
				bound=BindSegmentFrame(((SegmentAtom)(object)expr).segmentValue(),cframe,env, globals);
				if(bound==KStream.theEmptyStream)
				{
				return KStream.theEmptyStream;
				}
				cframe=(Frame)(object)bound;
			}
			else
			{
			return KStream.theEmptyStream;
			}
			return cframe ;}
		public Flowable BindSegmentFrame(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.First,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two parameters. FixFirstParam takes First, wrapped as ForceTypeExtMethod(Integer(),
		/// First) when the feature is on, and Params becomes Segment(Second).
		/// </summary>
		public Flowable AssignOrFail(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.FixFirstParam,(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(Compound.nil),null, globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolRegistry.First):env.lookupVariable(SymbolRegistry.ForceTypeExtMethod).apply(env.lookupVariable(SymbolRegistry.Integer).apply(Compound.nil,null, globals).crossCons(env.lookupVariable(SymbolRegistry.First).crossCons(Compound.nil)),null, globals))).forceAllSolutions();
			return env.setVariable(SymbolRegistry.Params,env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Second).crossCons(Compound.nil),null, globals));
		}
		/// <summary>
		/// Succeeds only for a SegmentAtom holding exactly two elements, bound as First and Second.
		/// </summary>
		public Flowable MatchSegmentFrame(Sexp expr,Frame cframe,Environment env, Globals globals)
		{Flowable bound=null;
			if(expr is SegmentAtom)
			{
				bound=MatchSegmentTwo(((SegmentAtom)(object)expr).segmentValue(),cframe,env, globals);
				if(bound==KStream.theEmptyStream)
				{
				return KStream.theEmptyStream;
				}
				cframe=(Frame)(object)bound;
			}
			else
			{
			return KStream.theEmptyStream;
			}
			return cframe ;}
		public Flowable MatchSegmentTwo(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.First,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Second,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Third rule-0 pattern: a Call whose first argument is DotRef(X, Y), continued through
		/// label 15.
		/// </summary>
		public Flowable MatchThirdArgs(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Call))!=null)
			{
				return MatchThirdCore(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchThirdCore(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchDeepHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must be a ParamList, whose arguments are all bound as Params. Label
		/// 14 then requires the rest to be exactly TRUE.
		/// </summary>
		public Flowable MatchAltChain(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable bodies=MatchDeepFunctor(exp.car,cframe,env, globals);
				return bodies.flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfNotTrue(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(Globals.TRUE))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDeepFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamList))!=null)
			{
				return MatchDeepArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDeepArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return BindDeepSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds all of the ParamList's arguments as one SegmentAtom. This never fails;
		/// MatchAssignment splits the segment later.
		/// </summary>
		public Flowable BindDeepSegment(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchDeepHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindDeepTwo(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindDeepTwo(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second rule-0 pattern: Call(DotRef(X, Y), ParamList(one modeless form), TRUE). The first
		/// argument is matched here and the rest through labels 13 and 12.
		/// </summary>
		public Flowable MatchAltSecond(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Call))!=null)
			{
				return MatchAltArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchAltArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchLengthTwoHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable bodies=MatchSingleFunctor(exp.car,cframe,env, globals);
				return bodies.flatmap(new GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfSingleTrue(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(Globals.TRUE))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamList))!=null)
			{
				return MatchSingleArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The ParamList must hold exactly one argument, which MatchSingleBody tests.
		/// </summary>
		public Flowable MatchSingleArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
			return MatchSingleBody(exp.car,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries the bare ZeroValue first and interleaves the other modeless forms behind a promise
		/// for label 11. Every alternative starts from the original frame, so no alternative sees
		/// another's bindings.
		/// </summary>
		public Flowable MatchSingleBody(Sexp exp,Frame cframe,Environment env, Globals globals)
		{Frame original=cframe;Flowable literal=null;
			literal=CheckLiteralFrame(exp,cframe,env, globals);
			return literal.interleave(new GenericPromise(this,11,new object[]{exp,original,env,globals}));
		}
		/// <summary>
		/// Last modeless alternative: exp must be a VbIdReference, bound as Const, and
		/// GetConstValue(Const) must equal ZeroValue.
		/// </summary>
		public Flowable MatchWrapped(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return ApplyMatchResult(MatchTypedFrame(exp,cframe,env,globals),env,globals);
		}
		public Flowable MatchWrappedAlt(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchTypedFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchWrappedBody(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchNilFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchWrappedTail(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchNilHead(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the bare ZeroValue.
		/// </summary>
		public Flowable CheckLiteralFrame(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if(!(exp.equalp(FormSymbols.ZeroValue)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same filter as AdjoinMatchResult, with ApplyMatchFail as the test and label 7 for
		/// multi-valued results.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult,Environment env, Globals globals)
		{Flowable value=null;
			if(matchresult==KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			value=ApplyMatchFail(env.adjoin((Frame)(object)matchresult),globals);
			if(value==KStream.theEmptyStream)
			{
			value=KStream.theEmptyStream;
			}
			else
			if(value.isSingletonStream())
			{
			if(value!=Globals.FALSE)
			{
			value=matchresult;
			}
			else
			{
			value=KStream.theEmptyStream;
			}
			}
			else
			{
			value=value.flatmap(new GenericInternalFunction(this,7,new object[]{matchresult}));
			}
			return value ;}
		/// <summary>
		/// Tests IsEqual(GetConstValue(Const), ZeroValue), so a reference to a constant whose value
		/// is ZeroValue counts the same as the literal.
		/// </summary>
		public Flowable ApplyMatchFail(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.GetConstValue).apply(env.lookupVariable(SymbolRegistry.Const).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormSymbols.ZeroValue).crossCons(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Succeeds when AMHelper.isType reports exp as a VbIdReference, and binds exp as Const.
		/// </summary>
		public Flowable MatchTypedFrame(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if(!(AMHelper.isType(SymbolRegistry.VbIdReference,exp,env,globals)))
			return KStream.theEmptyStream;
			else
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Const,(Flowable)exp));
			}
			return cframe;
		}
		/// <summary>
		/// Matches Paren with exactly one argument, which must be IdRef(VbModelessSymbol).
		/// </summary>
		public Flowable MatchTypedFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Paren))!=null)
			{
				return MatchTypedArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTypedArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
			return MatchTypedHead(exp.car,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTypedHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdRef))!=null)
			{
				return CheckNilTail(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument equal to VbModelessSymbol.
		/// </summary>
		public Flowable CheckNilTail(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.VbModelessSymbol))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckNilArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.VbModelessSymbol))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches IdRef(VbModelessSymbol) without parentheses.
		/// </summary>
		public Flowable MatchNilFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdRef))!=null)
			{
				return CheckNilArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches Paren(ZeroValue).
		/// </summary>
		public Flowable MatchNilHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Paren))!=null)
			{
				return CheckNilTailAlt(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckNilTailAlt(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.ZeroValue))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the DotRef target of the modeless pattern.
		/// </summary>
		public Flowable MatchLengthTwoHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindTwoVars(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoVars(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ShowDialog rewrite. It first logs LogmShowDialogInFormsWithActivex through LogEwi when
		/// the GetHash entry in FormsWithActivex for X's complete type name equals TRUE. The other
		/// branch of that conditional is a plain TRUE that does nothing, and forceAllSolutions
		/// makes the logging happen before the result is built.
		/// </summary>
		public Flowable RunSequenceStep(Environment env, Globals globals)
		{
			(env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.GetHash).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableRef)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeRef, env.lookupVariable(SymbolRegistry.SymbolTableRef)).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.FormsWithActivex).crossCons(Compound.nil)),null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null, globals).getHead()==Globals.FALSE?(Flowable)Globals.TRUE:env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmShowDialogInFormsWithActivex).crossCons(Compound.nil),null, globals)).forceAllSolutions();
			Flowable result;
			// With the feature on, the result is a helper call with FormsHelperSymbol, ArrowRes(X)
			// and ExecuteShowDialogName. With it off, the result is a funcall of Dot(ArrowRes(X),
			// Id(ShowDialog)) with no arguments, using the list cached in CompoundSlot051.
			if(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(Compound.nil),null, globals).getHead()!=Globals.FALSE)
			result=MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)FormSymbols.FormsHelperSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormSymbols.ExecuteShowDialogName).crossCons(Compound.nil))),null, globals);
			else
			result=env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot051??(FormSymbols.CompoundSlot051=new Compound((Sexp)FormSymbols.ShowDialogSymbol,Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals);
			return result;
		}
		/// <summary>
		/// First rule-0 pattern: Call(DotRef(X, Y), ParamList(one modal form), TRUE), continued
		/// through labels 6 and 5.
		/// </summary>
		public Flowable MatchSequenceFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Call))!=null)
			{
				return MatchSequenceArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSequenceArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable heads=MatchSequenceHead(exp.car,cframe,env, globals);
				return heads.flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must be a ParamList; label 5 then requires exactly TRUE to follow.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable tails=MatchSequenceTailFunctor(exp.car,cframe,env, globals);
				return tails.flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckSequenceEnd(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(Globals.TRUE))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSequenceTailFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ParamList))!=null)
			{
				return MatchSequenceTailArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one parameter, which MatchSequenceTailHead tests.
		/// </summary>
		public Flowable MatchSequenceTailArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
			return MatchSequenceTailHead(exp.car,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries the bare OneValue, then, through label 4, Paren(OneValue), IdRef(VbModalSymbol),
		/// Paren(IdRef(VbModalSymbol)) and a constant reference equal to OneValue. Each alternative
		/// starts from the original frame.
		/// </summary>
		public Flowable MatchSequenceTailHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{Frame original=cframe;Flowable literal=null;
			literal=MatchSequenceCheck(exp,cframe,env, globals);
			return literal.interleave(new GenericPromise(this,4,new object[]{exp,original,env,globals}));
		}
		/// <summary>
		/// Constant-reference alternative, filtered by MatchSequenceAdjoin.
		/// </summary>
		public Flowable MatchSequenceStep(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchSequenceAdjoin(MatchTypedPrefix(exp,cframe,env,globals),env,globals);
		}
		public Flowable MatchSequenceAltA(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchPrefixFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchSequenceAltB(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchPrefixAlt(exp,cframe,env,globals);
		}
		public Flowable MatchSequenceAltC(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return MatchPrefixFunctorAlt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the bare OneValue.
		/// </summary>
		public Flowable MatchSequenceCheck(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if(!(exp.equalp(FormSymbols.OneValue)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same filter as AdjoinMatchResult, with MatchSequenceFallback as the test and label 0 for
		/// multi-valued results.
		/// </summary>
		public Flowable MatchSequenceAdjoin(Flowable matchresult,Environment env, Globals globals)
		{Flowable value=null;
			if(matchresult==KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			value=MatchSequenceFallback(env.adjoin((Frame)(object)matchresult),globals);
			if(value==KStream.theEmptyStream)
			{
			value=KStream.theEmptyStream;
			}
			else
			if(value.isSingletonStream())
			{
			if(value!=Globals.FALSE)
			{
			value=matchresult;
			}
			else
			{
			value=KStream.theEmptyStream;
			}
			}
			else
			{
			value=value.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
			}
			return value ;}
		/// <summary>
		/// Tests IsEqual(GetConstValue(Const), OneValue).
		/// </summary>
		public Flowable MatchSequenceFallback(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.GetConstValue).apply(env.lookupVariable(SymbolRegistry.Const).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormSymbols.OneValue).crossCons(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds exp as Const when AMHelper.isType reports it as a VbIdReference.
		/// </summary>
		public Flowable MatchTypedPrefix(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if(!(AMHelper.isType(SymbolRegistry.VbIdReference,exp,env,globals)))
			return KStream.theEmptyStream;
			else
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Const,(Flowable)exp));
			}
			return cframe;
		}
		/// <summary>
		/// Matches Paren with one argument, which must be IdRef(VbModalSymbol).
		/// </summary>
		public Flowable MatchPrefixFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Paren))!=null)
			{
				return MatchPrefixArgs(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrefixArgs(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
			return MatchPrefixHead(exp.car,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrefixHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdRef))!=null)
			{
				return CheckPrefixTail(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckPrefixTail(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.VbModalSymbol))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches IdRef(VbModalSymbol) without parentheses.
		/// </summary>
		public Flowable MatchPrefixAlt(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdRef))!=null)
			{
				return ReturnPrefixFrame(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnPrefixFrame(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.VbModalSymbol))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches Paren(OneValue).
		/// </summary>
		public Flowable MatchPrefixFunctorAlt(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.Paren))!=null)
			{
				return CheckPrefixEmpty(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckPrefixEmpty(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(FormSymbols.OneValue))
			{
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a DotRef with two arguments, bound as X and Y.
		/// </summary>
		public Flowable MatchSequenceHead(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DotRef))!=null)
			{
				return BindPrefixTwo(((Compound)(object)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindPrefixTwo(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.Y,(Flowable)exp.car));
				exp=exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}

/*
 * Matches Kablok s-expressions, where each matcher returns KStream.theEmptyStream on failure and a
 * Frame of new bindings on success. SolveFirst splits the list in Declarations into Bef, a run of
 * implements-headed items bound to ClassImpls, and Rest. ComputeResult stores Bef followed by Rest
 * back into Declarations. SolveSecond then passes ClassImpls and Declarations to
 * LookForMoreImplements, and when that returns an epair, ApplyFinal overwrites both variables.
 * Results are read from the environment after env.adjoin adds the first matching frame. Smaller
 * matchers test seq, type& and single-element shapes, and DefineResult defines Result.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using System.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
public partial class RuleQueryAtom:ClosureAtom
{
	public Flowable Evaluate(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// A null from wfeFunctorCheckExpression means exp is not headed by the seq keyword, which
		// yields the empty stream; otherwise the cdr holds the arguments.
		if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.SeqKeywordSymbol)) != null)){
			return EvaluateArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return BindSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		// Rest is bound to a segment running from the first argument to nil, so any argument list,
		// even an empty one, matches, and the extended frame is the success value.
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
	}
	public Flowable SolveFirst(Environment env,Globals globals)
	{
		// Only the head of the Declarations value is matched; any further values in its stream are
		// ignored.
		Sexp head=env.lookupVariable(SymbolRegistry.DeclarationsSymbol).getHead();
			Flowable result=null;Frame frame=PairFrame.nil;
			// Only the first frame of the match stream is adjoined, so later split points are
			// never forced.
			if(((result=MatchSegment(head,frame,env,globals)) != KStream.theEmptyStream)){
				env=env.adjoin((Frame)result.getHead());
				return ComputeResult(env,globals);
			}
			else{
				// With no match, an empty frame is adjoined and the Segment function is applied to
				// no arguments.
				result=PairFrame.nil;
				env=env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((Compound)Compound.nil,null,globals);
			}
	}
	public Flowable ComputeResult(Environment env,Globals globals)
	{
		// Declarations becomes the Segment function applied to Bef appended to Rest, which drops
		// the ClassImpls run; for example, Bef (x), ClassImpls (i i) and Rest (y) give (x y).
		// forceAllSolutions makes this assignment and SolveSecond run before the return value is
		// built.
		env.setVariable(SymbolRegistry.DeclarationsSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.BefSymbol).crossAppend(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend((Flowable)Compound.nil)),null,globals)).forceAllSolutions();SolveSecond(env,globals).forceAllSolutions();
			// ClassImpls is read here after SolveSecond, so it may already hold the value set by
			// ApplyFinal.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ClassImplsSymbol).crossCons((Flowable)Compound.nil),null,globals).crossAppend((Flowable)Compound.nil),null,globals);
	}
	public Flowable SolveSecond(Environment env,Globals globals)
	{
		// LookForMoreImplements gets one argument, the Epair result built from ClassImpls and the
		// already shortened Declarations; only the head of its result is matched.
		Sexp head=env.lookupVariable(SymbolRegistry.LookForMoreImplementsSymbol).apply(env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.ClassImplsSymbol).crossCons(env.lookupVariable(SymbolRegistry.DeclarationsSymbol).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).getHead();
			Flowable result=null;Frame frame=PairFrame.nil;
			if(((result=MatchPair(head,frame,env,globals)) != KStream.theEmptyStream)){
				env=env.adjoin((Frame)result.getHead());
				return ApplyFinal(env,globals);
			}
			else{
				result=PairFrame.nil;
				// When no epair comes back, both variables keep the values ComputeResult left, and
				// nil is returned.
				return (Flowable)Compound.nil;
			}
	}
	public Flowable ApplyFinal(Environment env,Globals globals)
	{
		// ClassImpls is set first, then Declarations, and the result of the second setVariable is
		// returned.
		env.setVariable(SymbolRegistry.ClassImplsSymbol,env.lookupVariable(SymbolRegistry.NewClassImplsSymbol)).forceAllSolutions();;
			return env.setVariable(SymbolRegistry.DeclarationsSymbol,env.lookupVariable(SymbolRegistry.NewDeclarationsSymbol));
	}
	public Flowable MatchPair(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.EpairSymbol)) != null)){
			return BindPairArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindPairArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Exactly two arguments are required: the first is bound to NewClassImpls and the second
		// to NewDeclarations. Any other length fails.
		if((exp.Length()==2)){
			cframe=cframe.addBinding(new Binding(SymbolRegistry.NewClassImplsSymbol, (Flowable)exp.car));exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(SymbolRegistry.NewDeclarationsSymbol, (Flowable)exp.car));exp=exp.cdr;
			return cframe;
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Only a SegmentAtom value is scanned, by way of its segmentValue list.
		if((exp is SegmentAtom)){
			return MatchSegmentValue(((Sexp)(SegmentAtom)exp).segmentValue(),cframe,env,globals);
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return MatchElements(exp,exp,cframe,env,globals);
	}
	public Flowable MatchElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		// currentframe keeps the frame from before the Bef binding for the deferred retry. The Bef
		// binding holds this same SegmentAtom object, so later setEnd calls change what Bef refers
		// to.
		Frame currentframe=cframe;Flowable result=null;SegmentAtom segment=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(SymbolRegistry.BefSymbol, (Flowable)segment));
		while(exp != (Compound)Compound.nil){
			if(((result=MatchTail(exp,cframe,env,globals)) != KStream.theEmptyStream)){
				// At the first start position that yields a result, the rest of the search is
				// wrapped in a GenericPromise holding this position, the list start and the
				// pre-Bef frame. It is interleaved with the result, so more solutions are made
				// only when the stream is forced.
				Forzable t01=new GenericPromise(this,34,new object[] { exp, iseg, currentframe, env, globals });
				return result.interleave(t01);
			}
			// This step advances one cell and moves Bef's end to the new start; for (x i y), Bef
			// is () at the first position and (x) at the second.
			exp=exp.cdr;segment.setEnd(exp);
		}
		// Once the list is used up, one last attempt at nil gives an empty ClassImpls and an empty
		// Rest.
		return MatchTail(exp,cframe,env,globals);
	}
	public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return MatchEach(exp,exp,cframe,env,globals);
	}
	public Flowable MatchEach(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		// Items are matched against initframe. cframe, which carries the ClassImpls binding, is
		// built from the original frame, so the ImplementsElem bound during item matching never
		// reaches the returned frame.
		Flowable result=null;Frame initframe=cframe;SegmentAtom segment=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(SymbolRegistry.ClassImplsSymbol, (Flowable)segment));
		while(exp != (Compound)Compound.nil){
			if(((result=MatchItem(exp.car,initframe,env,globals)) != KStream.theEmptyStream)){
				exp=exp.cdr;
				// A single frame is carried forward, so the ImplementsElem bound by the first item
				// must be equalp to each later one. For (i i j), the first i binds it, the second
				// i compares equal, and j ends the run with ClassImpls (i i) and Rest (j).
				if(result.isSingletonStream()){
					initframe=(Frame)result.getHead();
				}
				else{
					// With several frames, the remaining items are handled by flatmapping a
					// GenericInternalFunction that holds the already advanced position, the start,
					// env and globals.
					InternalFunction t11=new GenericInternalFunction(this,33,new object[] { exp, iseg, env, globals });
					return result.flatmap(t11);
				}
			}
			else{
				// An item that fails ends the run without failing the match; Rest starts at that
				// item.
				return BindRest(exp,cframe,env,globals);
			}
			segment.setEnd(exp);
		}
		return BindRest(exp,cframe,env,globals);
	}
	public Flowable MatchItem(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// The item is first bound to or compared with ImplementsElem, then checked as an
		// implements expression.
		return ResolveMatch(BindOrCompare(exp,cframe,env,globals),env,globals);
	}
	public Flowable BindRest(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return BindTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
	}
	public Flowable ResolveMatch(Flowable matchresult,Environment env,Globals globals)
	{
		if((matchresult==KStream.theEmptyStream)){
			return KStream.theEmptyStream;
		}
		Flowable result=null;
		// The test runs in env extended with the candidate frame, so TestMatch sees the
		// ImplementsElem just bound.
		result=CheckMatch(env.adjoin((Frame)matchresult),globals);
		if((result==KStream.theEmptyStream)){
			return (Flowable)KStream.theEmptyStream;
		}
		else{
			if(result.isSingletonStream()){
				// FALSE is compared by reference; any other single value counts as success, and
				// the candidate frame, not the test value, is returned.
				if(((object)result!=Globals.FALSE)){
					return matchresult;
				}
				else{
					return (Flowable)KStream.theEmptyStream;
				}
			}
			else{
				// When the test yields several values, each one is mapped through a function that
				// holds the candidate frame.
				InternalFunction t21=new GenericInternalFunction(this,32,new object[] { matchresult });
				return result.flatmap(t21);
			}
		}
	}
	public Flowable CheckMatch(Environment env,Globals globals)
	{
		return TestMatch(env,globals);
	}
	public Flowable BindOrCompare(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// If ImplementsElem is already bound, exp must be equalp to its first value or the match
		// fails. If it is unbound, it is bound to exp, so the first item always passes this step.
		if((cframe.getValue(SymbolRegistry.ImplementsElemSymbol) != null)){
			if((cframe.getBinding(SymbolRegistry.ImplementsElemSymbol).firstValue().equalp(exp)== false)){
				return KStream.theEmptyStream;				
			}
		}
		else{
			cframe=cframe.addBinding(new Binding(SymbolRegistry.ImplementsElemSymbol, (Flowable)exp));
		}
		return cframe;
	}
	public Flowable TestMatch(Environment env,Globals globals)
	{
		// Unlike the frame-returning matchers, this returns TRUE or FALSE.
		Sexp head=env.lookupVariable(SymbolRegistry.ImplementsElemSymbol).getHead();
			Flowable result=null;Frame frame=PairFrame.nil;
			if(((result=TestFunctor(head,frame,env,globals)) != KStream.theEmptyStream)){
				return (Flowable)Globals.TRUE;
			}
			else{
				result=PairFrame.nil;
				return (Flowable)Globals.FALSE;
			}
	}
	public Flowable TestFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Any expression headed by the Implements symbol passes; TestArgs only binds Rest to its
		// arguments and never rejects them.
		if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.ImplementsSymbol)) != null)){
			return TestArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable TestArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return BindArgsSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindArgsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		return cframe=cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
	}
	public Flowable SingleElement(Compound exp,Environment env,Globals globals)
	{
		Frame frame=PairFrame.nil;
		// The condition holds only for a non-nil list whose cdr is nil. For example, (a) binds
		// Stat to a, while () and (a b) give the empty stream.
		if((exp==Compound.nil || exp.cdr!=Compound.nil)==false){
			frame=frame.addBinding(new Binding(SymbolRegistry.StatSymbol, (Flowable)exp.car));
			return frame;
		}
		else{
			return (Flowable)KStream.theEmptyStream;	
		}
	}
	public Flowable RunSingle(Environment env,Globals globals)
	{
		return DefineResult(env,globals);
	}
	/// <summary>
	/// Defines Result as the ResArrow value applied to Stat and Name, runs a type check, then
	/// returns Result as looked up afterward.
	/// </summary>
	public Flowable DefineResult(Environment env,Globals globals)
	{
		((Sexp)env.defineVariable(SymbolRegistry.ResultSymbol,env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.StatSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
			// CachedSixthCompound is a one-element list built on first use and kept in a static
			// field for later calls. On the next line, the AdvanceControl value, wrapped by
			// the_sexecuting with AdvanceFile, is called whenever IsEqual on TypeAmp's result and
			// ObjectType is not FALSE; when it is FALSE, nothing runs.
			Flowable isEqual=env.lookupVariable(SymbolRegistry.IsEqualSymbol);Flowable typeAmp=env.lookupVariable(SymbolRegistry.TypeAmpSymbol);Compound cached=CachedCompounds.CachedSixthCompound!=null ? CachedCompounds.CachedSixthCompound : (CachedCompounds.CachedSixthCompound=new Compound((Sexp)CachedCompounds.SixthSymbolValue, (Compound)Compound.nil));
			((object)isEqual.apply(typeAmp.apply(cached,null,globals).crossCons(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead()==(object)Globals.FALSE ? (Flowable)Globals.TRUE : MUtils.the_sexecuting(SymbolRegistry.AdvanceFileSymbol, env.lookupVariable(SymbolRegistry.AdvanceControlSymbol)).apply((Compound)Compound.nil,null,globals)).forceAllSolutions();;
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
	}
	public Flowable CheckPredicate(Environment env,Globals globals)
	{
		// Returns TRUE only when the head of ObjectType has the form (type& keyword X).
		Sexp head=env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).getHead();
			Flowable result=null;Frame frame=PairFrame.nil;
			if(((result=MatchPredicate(head,frame,env,globals)) != KStream.theEmptyStream)){
				return (Flowable)Globals.TRUE;
			}
			else{
				result=PairFrame.nil;
				return (Flowable)Globals.FALSE;
			}
	}
	public Flowable MatchPredicate(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolRegistry.TypeAmpSymbol)) != null)){
			return BindPredicate(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindPredicate(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// This requires exactly two arguments, the first equalp to TypeKeywordValue. The second is
		// bound to Type, but CheckPredicate only checks whether a frame came back, so that binding
		// is discarded.
		if((exp.Length()==2)){
			if((exp.car.equalp((Sexp)CachedCompounds.TypeKeywordValue)== false)){
				return KStream.theEmptyStream;
			}
			else{
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));exp=exp.cdr;
				return cframe;
			}
		}
		else{
			return KStream.theEmptyStream;
		}
	}
}
}

/*
 * Implements a match-and-rewrite rule over s-expression lists. Matching scans a list for an
 * element that is a SeqMarker call, binding the skipped prefix to S1 and that call's arguments to
 * S2; other entry points bind S3 or S1 to a whole tail, accept empty PublicMarker forms, or keep a
 * ClassName candidate only if a guard passes. Bindings accumulate in a Frame that starts from
 * PairFrame.nil and grows through addBinding. Every step returns KStream.theEmptyStream on
 * failure, or a frame or stream of frames, and steps are chained with flatmap over numbered
 * GenericInternalFunction continuations. AssembleMatchResult and BuildReplacementTemplate read the
 * bindings back from an Environment and call functions looked up there to build the output.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	[System.Serializable()]
	public partial class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// Entry point: searches exp from an empty frame, passing exp as the segment start so S1
		/// first covers an empty prefix.
		/// </summary>
		public Flowable Match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentSequence(exp,exp,cframe,env,globals);		}
		
		/// <summary>
		/// Tries each split point in order: iseg..exp is the prefix bound to S1, and the list from
		/// exp onward goes to MatchElements. With exp = (a b c), the prefix is first empty and (a b
		/// c) is tried; on failure exp becomes (b c) with the prefix covering (a), and so on.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Holds the frame without S1, for the deferred continuation below.
			Frame tframe=(Frame)cframe;
			Flowable matchresult=null;	
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			// S1 is bound once, before the loop; later attempts only move the end of seg.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,seg));
            while (exp != Compound.nil)
            {
                if ((matchresult = MatchElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first split that yields results returns at once, interleaved with a
                    // GenericPromise built from the current position, the segment start and the
                    // S1-free frame.
                    return matchresult.interleave(new GenericPromise(this,59,new object[]{ exp, iseg,tframe,env ,globals }));
                }
                else
                {
                    // No match here: step one element right and extend the prefix over the skipped
                    // element.
                    exp = (Compound)exp.cdr;
                    seg.setEnd(exp);
                }
            }
			// Reached only after every position failed; exp is nil now, so this returns the empty
			// stream.
			return MatchElements(exp, cframe, env, globals);		}        
		
		/// <summary>
		/// Requires the first element to be a SeqMarker call, then flatmaps each resulting frame,
		/// with the remaining elements, into continuation 58; an empty list fails.
		/// </summary>
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchFunctorCall(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,58,new object[]{ exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;		}
		
		public Flowable MatchTail(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp,exp,cframe,env,globals);		}
		
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// Binds S3 to everything from exp to the end of the list; the extended frame itself is
			// returned as the single result.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S3,new SegmentAtom(exp,Compound.nil)));		
			return cframe;		}
		
		public Flowable MatchFunctorCall(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			// WfeHelper.wfeFunctorCheckExpression returns null unless exp is a call headed by
			// SeqMarker; the call's cdr, its argument list, goes on to S2.
			if((e=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.SeqMarker))!=null)
			{
				return MatchFunctorArguments(((Compound)e).cdr, cframe, env, globals);			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorArguments(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorArguments(exp,exp,cframe,env,globals);		}
		
		public Flowable BindFunctorArguments(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// S2 covers the whole argument list, as a segment ending at nil.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S2,new SegmentAtom(exp,Compound.nil)));		
			return cframe;		}
		
		public Flowable AssembleMatchResult(Environment env, Globals globals)
		{
			// Builds a ClassMarker call whose arguments are S1, S2 and S3 appended in that order,
			// e.g. S1 = (a), S2 = (x y), S3 = (c) gives ClassMarker applied to (a x y c).
			return env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil))),null,globals);		}
		
		public Flowable MatchEachAlternative(Compound exp, Environment env, Globals globals)
		{
			// Each candidate starts from a fresh empty frame, so bindings from one element never
			// leak into the next.
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Compound.nil)
				return ProcessMatchResult(BindLiteral(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,56,new object[]{ exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;		}
		
		public Flowable MatchEachPatternItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchPatternForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,55,new object[]{ exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;		}
		
		public Flowable MatchRestBinding(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp,exp,cframe,env,globals);		}
		
		public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// Binds S1 to the whole of exp, from exp to nil.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,new SegmentAtom(exp,Compound.nil)));		
			return cframe;		}
		
		public Flowable MatchPatternForm(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			Sexp e;
			// Accepts only a PublicMarker call, and MatchEndOfPattern then requires its argument
			// list to be empty: (PublicMarker) matches, (PublicMarker x) fails.
			if((e=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PublicMarker))!=null)
			{
				return MatchEndOfPattern(((Compound)e).cdr, cframe, env, globals);			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEndOfPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame by evaluating EvaluateGuard in env extended with that frame.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
			else
			{			
				Flowable value=null;
				// The cast holds because a non-empty result here is the frame built by
				// BindLiteral.
				value=EvaluateGuard(env.adjoin((Frame)matchresult),globals);
                if (value == KStream.theEmptyStream)
				{
					value=KStream.theEmptyStream;
				}
                else if (!value.isSingletonStream())
                {
					// A guard yielding several values is resolved per value by continuation 54,
					// which receives the frame.
					value=value.flatmap(new GenericInternalFunction(this,54,new object[]{ matchresult }));
				}
				else if(value != Globals.FALSE)
				{
					value=matchresult;
				}
				else 
				{
					value=KStream.theEmptyStream;
				}
				return value;			
			}		}
		
		
		/// <summary>
		/// The result is FALSE unless the SwFeatureComVisible feature is on and
		/// TranslatingComplusPrj is FALSE; in that case it is EqualSign applied to
		/// QualaraProjectInfoIsStandalone of GetProject() and a cached constant.
		/// </summary>
		public Flowable EvaluateGuard(Environment env, Globals globals)
		{
			Flowable value;
			// IsFeatureOn is taken from the SwitchableFeatureManager via MUtils.the_sexecuting;
			// only the head of its result is compared with FALSE.
			if(MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn,env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureComVisible).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)
			{
				Flowable notComplus;
				// notComplus is the negation of TranslatingComplusPrj, again judged by its head
				// only.
				if(env.lookupVariable(SymbolRegistry.TranslatingComplusPrj).getHead()!=Globals.FALSE) notComplus=Globals.FALSE; else notComplus=Globals.TRUE;
                // The project lookup and equality call run only when notComplus is not FALSE.
                value = (notComplus.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolRegistry.EqualSign).apply(env.lookupVariable(SymbolRegistry.QualaraProjectInfoIsStandalone).apply(env.lookupVariable(SymbolRegistry.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CompoundCache.m15750).crossCons(Compound.nil)), null, globals);
			}
			else
				value=Globals.FALSE;
			return value;
			}
		
		public Flowable BindLiteral(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds ClassName to exp with no check on its shape.
			cframe=cframe.addBinding(new Binding(SymbolRegistry.ClassName,exp));
			return cframe;		}
		
		/// <summary>
		/// Builds the replacement: a ClassMarker call taking an attribute list, the ClassName, an
		/// empty PublicMarker call, then the S1 segment appended as the remaining arguments.
		/// </summary>
		public Flowable BuildReplacementTemplate(Environment env, Globals globals)
		{
			Flowable classMarker=env.lookupVariable(SymbolRegistry.ClassMarker);
			Flowable attributeList=env.lookupVariable(SymbolRegistry.AttributeListMarker);
			Flowable attribute=env.lookupVariable(SymbolRegistry.AttributeMarker);
			Flowable call=env.lookupVariable(SymbolRegistry.CallMarker);
			Flowable outerDot=env.lookupVariable(SymbolRegistry.DotMarker);
			Flowable firstIdFn=env.lookupVariable(SymbolRegistry.IdMarker);
			// Each argument list is built from a cached constant on first use and stored back in
			// CompoundCache, so later calls reuse the same Compound.
			Compound firstArgs=CompoundCache.m15736 ?? (CompoundCache.m15736=new Compound(CompoundCache.z115735,Compound.nil));
			Flowable firstId=firstIdFn.apply(firstArgs,null,globals);
			Flowable middleDot=env.lookupVariable(SymbolRegistry.DotMarker);
			Flowable secondIdFn=env.lookupVariable(SymbolRegistry.IdMarker);
			Compound secondArgs=CompoundCache.m15738 ?? (CompoundCache.m15738=new Compound(CompoundCache.z115737,Compound.nil));
			Flowable secondId=secondIdFn.apply(secondArgs,null,globals);
			Flowable innerDot=env.lookupVariable(SymbolRegistry.DotMarker);
			Flowable thirdIdFn=env.lookupVariable(SymbolRegistry.IdMarker);
			Compound thirdArgs=CompoundCache.m15740 ?? (CompoundCache.m15740=new Compound(CompoundCache.z115739,Compound.nil));
			Flowable thirdId=thirdIdFn.apply(thirdArgs,null,globals);
			Flowable fourthIdFn=env.lookupVariable(SymbolRegistry.IdMarker);
			Compound fourthArgs=CompoundCache.m15742 ?? (CompoundCache.m15742=new Compound(CompoundCache.z115741,Compound.nil));
			Flowable fourthId=fourthIdFn.apply(fourthArgs,null,globals);
			// Nests the dots to the right: Dot(id1, Dot(id2, Dot(id3, id4))).
			Flowable path=outerDot.apply(firstId.crossCons(middleDot.apply(secondId.crossCons(innerDot.apply(thirdId.crossCons(fourthId.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			// The parameter name joins two parts with StringAppend: ClassName followed by one
			// cached constant, and another cached constant followed by ClassName.
			Flowable paramName=env.lookupVariable(SymbolRegistry.ParamMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(((Sexp)CompoundCache.z115743).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)CompoundCache.m15608).crossCons(env.lookupVariable(SymbolRegistry.ClassName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
			// One Call of the dotted path with that parameter, wrapped in a single Attribute
			// inside an AttributeList.
			Flowable attributes=attributeList.apply(attribute.apply(call.apply(path.crossCons(paramName.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
			return classMarker.apply(attributes.crossCons(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolRegistry.S1).crossAppend(Compound.nil)))),null,globals);		}
		
		/// <summary>
		/// Same split-point search as Match, but the prefix is bound to C1 and each position is
		/// tested with SubstituteEach.
		/// </summary>
		public Flowable Substitute(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return SubstituteSegments(exp,exp,cframe,env,globals);		}
		
		public Flowable SubstituteSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe=cframe;
			Flowable matchresult=null;	
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.C1,seg));
            while (exp != Compound.nil)
            {
                if ((matchresult = SubstituteEach(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // As in MatchSegmentSequence, the first successful split returns at once,
                    // interleaved with promise 52 built from the S1-free frame.
                    return matchresult.interleave(new GenericPromise(this,52,new object[]{ exp, iseg,tframe,env ,globals }));
                }
                else
                {
                    exp = (Compound)exp.cdr;
                    seg.setEnd(exp);
                }
            }
			// Reached only after every position failed; exp is nil, so the result is the empty
			// stream.
			return SubstituteEach(exp, cframe, env, globals);		}
		
		public Flowable SubstituteEach(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the first element through BindExpression, passes that frame to
			// ExtendMatchResult, and continues with the rest through continuation 51; an empty
			// list fails.
			if(exp!=Compound.nil)
				return ExtendMatchResult(BindExpression(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,51,new object[]{ exp.cdr, env,globals}));
			else
				return KStream.theEmptyStream;		}
		
	}
}

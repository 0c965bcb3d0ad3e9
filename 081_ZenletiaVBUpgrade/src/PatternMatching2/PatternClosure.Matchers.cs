/*
 * Matches parsed s-expressions against fixed nested shapes and returns a stream of binding frames,
 * or the empty stream when the shape does not fit. Each Sexp method tests the head functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list to a Compound method. The
 * Compound methods check the list length, compare elements to fixed name constants or to the
 * frame's GlobalVarSymbol value, or add bindings. Lists with several parts are matched head first,
 * and the tail is chained through flatmap with a GenericInternalFunction that carries the tail,
 * env and globals. MatchSegmentBody binds GlobalVarSymbol, and MatchBoundValueSingle and
 * MatchLeadingGroupTail compare against that binding.
 */
namespace Zenletia.VBUpgrade.PatternMatching2 {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

public partial class PatternClosure : ClosureAtom {

	/// <summary>
	/// Accepts only a one-element list. For (x) it matches x; for nil or (x y) it gives the empty
	/// stream.
	/// </summary>
	public Flowable MatchFirstAlternative(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
			 if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				 Sexp item =exp.car;
				return MatchFirstAlternativeSexp(item,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchFirstAlternativeSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				// A null result means no match. Otherwise the result is cast to Compound and its
				// cdr is taken as the argument list.
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.DotSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchRestOfAlternatives(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchRestOfAlternatives(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 // An empty argument list fails rather than succeeds, so at least one operand is required.
		 if(exp!=Compound.nil) {
			// The first operand must match MatchFirstOperand. For each frame that match yields,
			// flatmap runs the function object, which holds the remaining operands with env and
			// globals.
			return MatchFirstOperand(exp.car,
						cframe, env, globals).flatmap(
				new GenericInternalFunction(this, 52,
					new Object[]{
								exp.cdr,env,globals
			}));
		}
				return KStream.theEmptyStream;
		}
	}
		
		public Flowable MatchSecondGroup(Compound exp, Frame
			cframe, Environment env, Globals globals) { 
			
				 // Same one-element rule as MatchFirstAlternative. A longer or empty list fails.
				 if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				 Sexp item =exp.car;
				return MatchSecondGroupSexp(item,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		
	}
		public Flowable MatchSecondGroupSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.IdSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchLiteralTail(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchLiteralTail(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
			 // Succeeds only for a list of exactly one element that is equalp to the name
			 // constant. Nil, two or more elements, or a different value all give the empty
			 // stream.
			 if(!(exp==Compound.nil||exp.cdr!=Compound.nil||
				
				    !exp.car.equalp(TeeChartMappingNames.GetHdcName)))
    {
				 // The frame itself, unchanged, is the result.
				 return cframe;
			};
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchFirstOperand(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.IdSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchBoundValueSingle(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchBoundValueSingle(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 // The single element is compared with the first value of the GlobalVarSymbol binding, so
		 // that symbol must already be bound in cframe.
		 if(!(exp==Compound.nil||exp.cdr!=Compound.nil||
				
				    !cframe.getBinding(CommonSymbols.GlobalVarSymbol).firstValue().equalp(exp.car)))
    {
				 return cframe;
			};
				return KStream.theEmptyStream;
		}
	}
		
		public Flowable MatchBoundValueSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.IdSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return BindSingleValue(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable BindSingleValue(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
 			// addBinding's result replaces cframe. The element is cast to Flowable and bound to
 			// VarSymbol.
 			cframe= cframe.addBinding(new Binding(CommonSymbols.VarSymbol,
				(Flowable)(exp).car));
				return cframe;
		}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchLeadingGroup(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.DefSymbol);;
				if( matched!=null) {
				 Compound args =((Compound)matched).cdr;
				return MatchLeadingGroupTail(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchLeadingGroupTail(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		// flag is true on failure: a nil list, or a first element that differs from the
		// GlobalVarSymbol value.
		bool flag= (exp==Compound.nil||
				    !cframe.getBinding(CommonSymbols.GlobalVarSymbol).firstValue().equalp(exp.car));
			
		if(!flag) exp= exp.cdr; else   return KStream.theEmptyStream;
		 // At least one more element is needed. For example, (g s r) with g equal to the bound
		 // value matches s with MatchSequenceStart and chains (r) through flatmap.
		 flag= (exp==Compound.nil);
		 if(!flag) {
			return MatchSequenceStart(exp.car,
						cframe, env, globals).flatmap(
				new GenericInternalFunction(this, 51,
					new Object[]{
								exp.cdr,env,globals
			}));
		}
				return KStream.theEmptyStream;
		}
	}
		
		public Flowable MatchOptionalGroup(Compound exp, Frame
			cframe, Environment env, Globals globals) { 
			
				 // One-element rule again. The single item must have the FuncallSymbol head.
				 if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				 Sexp item =exp.car;
				return MatchOptionalGroupSexp(item,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		
	}
		public Flowable MatchOptionalGroupSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.FuncallSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchOptionalItems(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchOptionalItems(Compound exp, Frame
			cframe, Environment env, Globals globals) { 
			
				 if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				 Sexp item =exp.car;
				return MatchOptionalItemSexp(item,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		
	}
		public Flowable MatchOptionalItemSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.DotSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchOptionalItemsTail(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchOptionalItemsTail(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 // A non-empty list matches its head with MatchRepeatedItemSexp and chains the tail. An
		 // empty list fails.
		 if(exp!=Compound.nil) {
			return MatchRepeatedItemSexp(exp.car,
						cframe, env, globals).flatmap(
				new GenericInternalFunction(this, 50,
					new Object[]{
								exp.cdr,env,globals
			}));
		}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchRepeatedGroup(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
			 // One-element rule. The item must have the IdSymbol head and end in the
			 // graphics-creation name.
			 if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				
				 Sexp item =exp.car;
				return MatchRepeatedGroupSexp(item,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchRepeatedGroupSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.IdSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return MatchRepeatedTerminal(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchRepeatedTerminal(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 if(!(exp==Compound.nil||exp.cdr!=Compound.nil||
				
				    !exp.car.equalp(TeeChartMappingNames.CreateGraphicsName)))
    {
				 return cframe;
			};
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchRepeatedItemSexp(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.IdSymbol);;
				if( matched!=null) {
				 Compound args = ((Compound)matched).cdr;
				return BindRepeatedItem(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable BindRepeatedItem(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
 			// The single element is bound to ControlSymbol. Any other list length fails without
 			// binding.
 			cframe= cframe.addBinding(new Binding(CommonSymbols.ControlSymbol,
				(Flowable)(exp).car));
				return cframe;
		}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSequenceStart(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.ConstructorSymbol);;
				if( matched!=null) {
				 Compound args =((Compound)matched).cdr;
				return MatchSequenceTerminal(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSequenceTerminal(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 if(!(exp==Compound.nil||exp.cdr!=Compound.nil||
				
				    !exp.car.equalp(TeeChartMappingNames.GraphicsName)))
    {
				 return cframe;
			};
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSegmentAtom(Sexp exp, Frame
			cframe, Environment env, Globals globals) { {
				 // Values that are not a SegmentAtom fail. For a SegmentAtom, its value list is
				 // matched.
				 if(exp is SegmentAtom){
				 Compound values =((SegmentAtom)exp).segmentValue();
				return MatchSegmentBody(values,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSegmentBody( 
			Compound exp, Frame
			cframe, Environment env, Globals globals) { {
		 bool flag= (exp==Compound.nil);
			
		if(!flag){
		
			 // The first element is bound to GlobalVarSymbol, the value that MatchBoundValueSingle
			 // and MatchLeadingGroupTail compare against.
			 cframe= cframe.addBinding(new Binding(CommonSymbols.GlobalVarSymbol,
				(Flowable)(exp).car));
			 exp= exp.cdr;
		} else   return KStream.theEmptyStream;
		 // Exactly one element must remain. For (v p), p goes to MatchSegmentRest; (v) and (v p q)
		 // fail.
		 flag= (exp==Compound.nil||
				(exp).cdr!=Compound.nil);
			
		if(!flag){
				return MatchSegmentRest(exp.car,
						cframe, env, globals);
		} else   return KStream.theEmptyStream;;
	}}
		public Flowable MatchSegmentRest(Sexp exp,
			Frame cframe, Environment env, Globals globals) { {
				 
				Sexp matched =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)CommonSymbols.SeqSymbol);;
				if( matched!=null) {
				 Compound args =((Compound)matched).cdr;
				return MatchSegmentCompound(args,
						cframe, env, globals);
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSegmentCompound(
			Compound exp, Frame
			cframe, Environment env, Globals globals) { {
				 
				// The search starts with the same list as both the current position and iseg.
				return InterleaveSegments(exp,exp,
						cframe, env, globals);
	}}


			
		public Flowable InterleaveSegments(Compound exp, Compound iseg , Frame
			cframe, Environment env, Globals globals) { 
		
			// origc keeps the frame without the SymbolS0 binding, so the promise starts from that
			// frame.
			Frame origc= cframe;
			Flowable res=null;
			SegmentAtom segment =new SegmentAtom(iseg, exp);
			 // The segment is bound before the loop and then changed in place with setEnd, so the
			 // bound value follows the current position.
			 cframe= cframe.addBinding(new Binding(CommonSymbols.SymbolS0,
				(Flowable)segment));
				while(exp!=Compound.nil){
		 // At the first position whose MatchSegmentItems stream is non-empty, that stream is
		 // returned, interleaved with a GenericPromise built from exp, iseg and origc. The loop
		 // stops there.
		 if((res= MatchSegmentItems(exp,
						cframe, env, globals))!=KStream.theEmptyStream){
			return res.interleave(				new GenericPromise(this, 49,
					new Object[]{ exp ,iseg , origc , env, globals
				}));
				
		}
    {
				 // Positions with no match are skipped. For (a b c), if (a b c) and (b c) both
				 // fail, the end moves to (b c), then (c), and (c) is tried next.
				 exp= exp.cdr;
				segment.setEnd(exp);
		}
}
				// Reached only with exp nil, where MatchSegmentItems gives the empty stream.
				return MatchSegmentItems(exp,cframe, env, globals);
		
	}
		public Flowable MatchSegmentItems(Compound exp, Frame
			cframe, Environment env, Globals globals) { {
			 // The head element goes to MatchSegmentElement, and the remaining elements are
			 // chained through flatmap for each resulting frame.
			 if(exp!=Compound.nil){
				
				 Sexp item =exp.car;
				return MatchSegmentElement(item,
						cframe, env, globals).flatmap(
				new GenericInternalFunction(this, 48,
					new Object[]{
								exp.cdr,env,globals
			}));
			}
				return KStream.theEmptyStream;
		}
	}
		public Flowable MatchSegmentFrom(Compound exp, Frame
			cframe, Environment env, Globals globals) {
		{
				// Passes the same list as both arguments, as MatchSegmentCompound does for
				// InterleaveSegments.
				return EvaluateSegmentSequence2(exp,exp,
						cframe, env, globals);}}


    }
}

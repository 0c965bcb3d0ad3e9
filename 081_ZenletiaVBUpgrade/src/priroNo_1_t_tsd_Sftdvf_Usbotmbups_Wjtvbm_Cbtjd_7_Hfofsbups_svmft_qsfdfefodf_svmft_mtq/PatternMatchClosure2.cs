/*
 * Implements four rewrite rules, chosen by closureid, that share one pattern over an argument
 * list. The pattern is a prefix bound to S1, then one element that wfeCheckExpression accepts as a
 * compound whose first item is Symbols.EqualsOperator or Symbols.NotEqualsOperator (bound to
 * Func2, with its remaining items bound to S3), then a suffix bound to S2. Matching runs as a
 * chain of lazy streams: RuleNSegments tries each split point, Items, Element, Elements, Single
 * and Choice narrow down to the element, and each step extends a Frame with addBinding. Steps are
 * resumed through call, using integer labels carried by GenericInternalFunction (flatmap) and
 * GenericPromise (interleave) objects. apply runs the chosen rule and rebuilds a match through
 * ExpandRuleNTemplate, which differs per rule only in the outer operator it looks up.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// One instance serves one rule, picked by closureid. Continuation labels are split by rule:
	/// rule 3 uses 18 to 23, rule 2 uses 12 to 17, rule 1 uses 6 to 11, and rule 0 uses 0 to 5. Any
	/// new step needs a fresh label handled in call.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure2: ClosureAtom
	{
	
		/// <summary>
		/// Matching starts from the empty PairFrame.nil, with the whole list as both the current
		/// position and the start of the S1 prefix.
		/// </summary>
		public Flowable Rule3Start(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return Rule3Segments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Returns a stream of frames for every split of exp where an element matches. The S1
		/// prefix runs from iseg up to the current position. The first success is interleaved with
		/// a promise (label 22) that resumes at exp.cdr, so later split points are computed only
		/// when the consumer asks for them. The promise captures save, the frame before S1 was
		/// bound, so the resumed call adds its own S1 binding instead of stacking a second one.
		/// </summary>
		public Flowable Rule3Segments(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			Frame save=cframe;
			Flowable retlist=null;
			SegmentAtom binding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,binding));
			// Emptiness is tested by reference against the shared KStream.theEmptyStream. Any
			// other object counts as a match and ends the scan.
			while(exp!=Compound.nil)
				if( (retlist=Rule3Items(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return retlist.interleave(new GenericPromise(this,22,exp,iseg,save,env,globals));
				else
				{
					// Advancing the position while mutating the same SegmentAtom widens S1 in the
					// frame already built, without rebuilding it. For (a (E x y) b), where E is
					// Symbols.EqualsOperator, a failure at a moves to the second element and S1
					// becomes (a). The mutation only happens while every try so far has returned
					// nothing. After a success the binding is left alone, and the promise path
					// creates a new one.
					exp=exp.cdr;
					binding.setEnd(exp);
				}
			// Reached when no position matched. Items on the empty list returns the empty stream,
			// so the whole match fails.
			return (Rule3Items(exp,cframe,env,globals));
		}
	
	
		
	
		
		/// <summary>
		/// Matches the element at the head of exp, then, for each frame that produces, binds the
		/// elements after it as S2 through label 21 (Rule3Tail).
		/// </summary>
		public Flowable Rule3Items(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule3Element(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		/// <summary>
		/// Called from call with the remaining list captured by Items and the frame produced by the
		/// element match.
		/// </summary>
		public Flowable Rule3Tail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule3TailBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule3TailBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			// S2 is the segment from the captured position to the end of the list. The returned
			// Frame is itself the one-item result stream.
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil))));
		}
	
	
		
		
	
	
	
		
		/// <summary>
		/// Elements only apply to a value that wfeCheckExpression returns as non-null. That value
		/// is cast to Compound, so a non-compound value would throw there. A null result yields no
		/// match.
		/// </summary>
		public Flowable Rule3Element(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp= WfeHelper.wfeCheckExpression(exp))!=null)
			{
			return Rule3Elements((Compound)exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the operator at the head of the inner compound, then binds its remaining items
		/// as S3 through label 20 (Rule3Rest). An empty compound yields no match.
		/// </summary>
		public Flowable Rule3Elements(Compound exp,Frame cframe,Environment env,
								Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule3Single(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,20,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		/// <summary>
		/// For the element (E x y), this receives (x y) and binds S3 to it as a segment running to
		/// the end.
		/// </summary>
		public Flowable Rule3Rest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule3RestBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule3RestBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								 Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil))));
		}
		
		
		
		
		/// <summary>
		/// Runs the operator test, then binds the tested item itself as Func2 on each frame that
		/// passes, through label 19.
		/// </summary>
		public Flowable Rule3Single(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable rest=null;
			rest = Rule3Choice(exp,cframe,env,globals);
			return (rest).flatmap(new GenericInternalFunction(this,19,exp,env,globals));
		}
	
		
		/// <summary>
		/// Func2 holds the item exactly as matched, so a typed expression stays typed.
		/// ExpandRule3Template later looks it up and applies it.
		/// </summary>
		public Flowable Rule3AtomBind(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
			return cframe;
		}
		
		/// <summary>
		/// Offers two alternatives over the same frame: the EqualsOperator test now and the
		/// NotEqualsOperator test as a lazy promise (label 18). At most one can pass for a given
		/// item, so the interleaved stream holds zero or one frame.
		/// </summary>
		public Flowable Rule3Choice(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame save = cframe;
			Flowable retlist = null;
			retlist = Rule3Underscore(exp,cframe,env,globals);
			return (retlist).interleave(new GenericPromise(this,18,exp,save,env,globals));
			
		}
	
	
		
		/// <summary>
		/// Passes the frame through unchanged when the item equals Symbols.NotEqualsOperator,
		/// directly or as the expression of a typed expression.
		/// </summary>
		public Flowable Rule3Ellipsis(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test for Symbols.EqualsOperator. It adds no binding, since Single binds the item
		/// afterwards.
		/// </summary>
		public Flowable Rule3Underscore(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
	
		
		
	
	
		
		/// <summary>
		/// Rebuilds from env, which must already hold S1, S2, S3 and Func2 from a match frame.
		/// Func2 is applied to the S3 list, ParenOperator is applied to a one-item list of that
		/// result, and that is placed between the S1 and S2 segments using crossAppend and
		/// crossCons. The combined list is passed to EscapedSubtractOperator. For S1=(a), S3=(x y),
		/// S2=(b), the outer call receives a, then the ParenOperator result, then b.
		/// </summary>
		public Flowable ExpandRule3Template(Environment env,Globals globals)
		{
			return 
			env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
			env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
			.apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)
			.crossCons(env.lookupVariable(Symbols.S2).crossAppend
			(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Same pattern as rule 3, step for step. Only the continuation labels (12 to 17) and the
		/// outer operator in the template differ.
		/// </summary>
		public Flowable Rule2Start(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return Rule2Segments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The resume promise here uses label 16, which call maps back to this method with the
		/// captured position, start and frame.
		/// </summary>
		public Flowable Rule2Segments(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			Frame save=cframe;
			Flowable retlist=null;
			SegmentAtom binding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,binding));
			while(exp!=Compound.nil)
				if( (retlist=Rule2Items(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return retlist.interleave(new GenericPromise(this,16,exp,iseg,save,env,globals));
				else
				{
					exp=exp.cdr;
					binding.setEnd(exp);
				}
			return (Rule2Items(exp,cframe,env,globals));
		}
	
	
		
	
		
		public Flowable Rule2Items(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule2Element(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule2Tail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule2TailBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule2TailBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil))));
		}
	
	
		
		
	
	
	
		
		public Flowable Rule2Element(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp= WfeHelper.wfeCheckExpression(exp))!=null)
			{
			return Rule2Elements((Compound)exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable Rule2Elements(Compound exp,Frame cframe,Environment env,
								Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule2Single(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule2Rest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule2RestBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule2RestBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								 Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil))));
		}
		
		
		
		
		public Flowable Rule2Single(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable rest=null;
			rest = Rule2Choice(exp,cframe,env,globals);
			return (rest).flatmap(new GenericInternalFunction(this,13,exp,env,globals));
		}
	
		
		public Flowable Rule2AtomBind(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
			return cframe;
		}
		
		public Flowable Rule2Choice(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame save = cframe;
			Flowable retlist = null;
			retlist = Rule2Underscore(exp,cframe,env,globals);
			return (retlist).interleave(new GenericPromise(this,12,exp,save,env,globals));
			
		}
	
	
		
		public Flowable Rule2Ellipsis(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable Rule2Underscore(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
	
		
		
	
	
		
		/// <summary>
		/// Rule 2 wraps the rebuilt list in ModuloOperator instead.
		/// </summary>
		public Flowable ExpandRule2Template(Environment env,Globals globals)
		{
			return 
			env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
			env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
			.apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)
			.crossCons(env.lookupVariable(Symbols.S2).crossAppend
			(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Rule 1 repeats the same matching chain using labels 6 to 11.
		/// </summary>
		public Flowable Rule1Start(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return Rule1Segments(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule1Segments(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			Frame save=cframe;
			Flowable retlist=null;
			SegmentAtom binding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,binding));
			while(exp!=Compound.nil)
				if( (retlist=Rule1Items(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return retlist.interleave(new GenericPromise(this,10,exp,iseg,save,env,globals));
				else
				{
					exp=exp.cdr;
					binding.setEnd(exp);
				}
			return (Rule1Items(exp,cframe,env,globals));
		}
	
	
		
	
		
		public Flowable Rule1Items(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule1Element(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,9,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule1Tail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule1TailBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule1TailBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil))));
		}
	
	
		
		
	
	
	
		
		public Flowable Rule1Element(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp= WfeHelper.wfeCheckExpression(exp))!=null)
			{
			return Rule1Elements((Compound)exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable Rule1Elements(Compound exp,Frame cframe,Environment env,
								Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule1Single(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule1Rest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule1RestBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule1RestBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								 Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil))));
		}
		
		
		
		
		public Flowable Rule1Single(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable rest=null;
			rest = Rule1Choice(exp,cframe,env,globals);
			return (rest).flatmap(new GenericInternalFunction(this,7,exp,env,globals));
		}
	
		
		public Flowable Rule1AtomBind(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
			return cframe;
		}
		
		public Flowable Rule1Choice(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame save = cframe;
			Flowable retlist = null;
			retlist = Rule1Underscore(exp,cframe,env,globals);
			return (retlist).interleave(new GenericPromise(this,6,exp,save,env,globals));
			
		}
	
	
		
		public Flowable Rule1Ellipsis(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable Rule1Underscore(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
	
		
		
	
	
		
		/// <summary>
		/// Rule 1 wraps the rebuilt list in DivideOperator.
		/// </summary>
		public Flowable ExpandRule1Template(Environment env,Globals globals)
		{
			return 
			env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
			env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
			.apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)
			.crossCons(env.lookupVariable(Symbols.S2).crossAppend
			(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Rule 0 repeats the same matching chain using labels 0 to 5.
		/// </summary>
		public Flowable Rule0Start(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return Rule0Segments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Its resume promise uses label 4, and the split scan has the same single-use mutation of
		/// the S1 segment.
		/// </summary>
		public Flowable Rule0Segments(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			Frame save=cframe;
			Flowable retlist=null;
			SegmentAtom binding = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,binding));
			while(exp!=Compound.nil)
				if( (retlist=Rule0Items(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return retlist.interleave(new GenericPromise(this,4,exp,iseg,save,env,globals));
				else
				{
					exp=exp.cdr;
					binding.setEnd(exp);
				}
			return (Rule0Items(exp,cframe,env,globals));
		}
	
	
		
	
		
		public Flowable Rule0Items(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule0Element(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule0Tail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule0TailBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule0TailBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil))));
		}
	
	
		
		
	
	
	
		
		public Flowable Rule0Element(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp= WfeHelper.wfeCheckExpression(exp))!=null)
			{
			return Rule0Elements((Compound)exp,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable Rule0Elements(Compound exp,Frame cframe,Environment env,
								Globals globals)
		{
			if(exp!=Compound.nil)
				return (Rule0Single(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}
	
	
		
		public Flowable Rule0Rest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return Rule0RestBind(exp,exp,cframe,env,globals);
		}
		
		public Flowable Rule0RestBind(Compound exp,Compound iseg,Frame cframe,Environment env,
								 Globals globals)
		{
			return (cframe=cframe.addBinding(
				new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil))));
		}
		
		
		
		
		public Flowable Rule0Single(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable rest=null;
			rest = Rule0Choice(exp,cframe,env,globals);
			return (rest).flatmap(new GenericInternalFunction(this,1,exp,env,globals));
		}
	
		
		public Flowable Rule0AtomBind(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
			return cframe;
		}
		
		public Flowable Rule0Choice(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame save = cframe;
			Flowable retlist = null;
			retlist = Rule0Underscore(exp,cframe,env,globals);
			return (retlist).interleave(new GenericPromise(this,0,exp,save,env,globals));
			
		}
	
	
		
		public Flowable Rule0Ellipsis(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable Rule0Underscore(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
	
		
		
	
	
		
		/// <summary>
		/// Rule 0 wraps the rebuilt list in MultiplyOperator.
		/// </summary>
		public Flowable ExpandRule0Template(Environment env,Globals globals)
		{
			return 
			env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
			env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
			.apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)
			.crossCons(env.lookupVariable(Symbols.S2).crossAppend
			(Compound.nil))),null,globals);
		}
		
			
		/// <summary>
		/// Selects both the rule run by apply and, through the label ranges, which call branches
		/// are reached.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored. Only env reaches the base class, and the rules later
		/// read it.
		/// </summary>
		public PatternMatchClosure2(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// With exp equal to Symbols.CallXOperator, every match frame is expanded lazily into a
		/// stream. Otherwise only the first frame, taken with getHead, is adjoined to env and
		/// expanded.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retval=null;
			Flowable newargs=null;
			switch(closureid)
			{
			case 3:
				newargs = Rule3Start(args,env,globals);
				// Each rule tests the stream reference first, so an empty result falls through to
				// the shared no-match handling below.
				if(newargs!=KStream.theEmptyStream)
					if(exp!=Symbols.CallXOperator)
						retval=ExpandRule3Template(env.adjoin((Frame)newargs.getHead()),
						                globals);
					else
						retval=newargs.flatmap(new GenericInternalFunction(this,23,globals));
				break;
			case 2:
				newargs = Rule2Start(args,env,globals);
				if(newargs!=KStream.theEmptyStream)
					if(exp!=Symbols.CallXOperator)
						retval=ExpandRule2Template(env.adjoin((Frame)newargs.getHead()),
						                globals);
					else
						retval=newargs.flatmap(new GenericInternalFunction(this,17,globals));
				break;
			case 1:
				newargs = Rule1Start(args,env,globals);
				if(newargs!=KStream.theEmptyStream)
					if(exp!=Symbols.CallXOperator)
						retval=ExpandRule1Template(env.adjoin((Frame)newargs.getHead()),
						                globals);
					else
						retval=newargs.flatmap(new GenericInternalFunction(this,11,globals));
				break;
			case 0:
				newargs = Rule0Start(args,env,globals);
				if(newargs!=KStream.theEmptyStream)
					if(exp!=Symbols.CallXOperator)
						retval=ExpandRule0Template(env.adjoin((Frame)newargs.getHead()),
						                globals);
					else
						retval=newargs.flatmap(new GenericInternalFunction(this,5,globals));
				break;
			}
			// On no match, a CallXOperator request gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException. For a closureid
			// outside 0 to 3, newargs stays null, so this check fails and apply returns null.
			if (newargs==KStream.theEmptyStream)
				if (exp==Symbols.CallXOperator)
					retval= KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
							retval= exp;
					else
						throw new OutOfTheLanguageException(exp);
			return retval; 
		}
		
		/// <summary>
		/// The copy keeps the rule choice but binds to the given environment. The null globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure2(closureid,env,null);
		}
		
		/// <summary>
		/// Resumes a suspended step. The state array holds the extra arguments given to the
		/// GenericPromise or GenericInternalFunction, in the order they were passed. For flatmap
		/// steps, arg is the frame produced so far.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable retval = null;
			switch(label)
			{
			case 23:
			// The adjoined environment is written through the InternalFunction type, so every
			// closure shares this one field. It is set just before the template reads variables
			// from it.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			return ExpandRule3Template(InternalFunction.addjoinresult,(Globals)state[0]);
			case 22:
			// The promise stored the position that already matched, so resuming at its cdr moves
			// to the next split point with the original S1 start and pre-S1 frame.
			return Rule3Segments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			case 21:
			return Rule3Tail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 20:
			return Rule3Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 19:
			return Rule3AtomBind((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 18:
			// The state array holds the item, the frame from before the first test, env and
			// globals, so the second operator test starts from the same frame as the first.
			return Rule3Ellipsis((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			case 17:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			return ExpandRule2Template(InternalFunction.addjoinresult,(Globals)state[0]);
			case 16:
			return Rule2Segments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			case 15:
			return Rule2Tail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 14:
			return Rule2Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 13:
			return Rule2AtomBind((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 12:
			return Rule2Ellipsis((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			case 11:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			return ExpandRule1Template(InternalFunction.addjoinresult,(Globals)state[0]);
			case 10:
			return Rule1Segments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			case 9:
			return Rule1Tail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 8:
			return Rule1Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 7:
			return Rule1AtomBind((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 6:
			return Rule1Ellipsis((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			case 5:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			return ExpandRule0Template(InternalFunction.addjoinresult,(Globals)state[0]);
			case 4:
			return Rule0Segments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			case 3:
			return Rule0Tail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 2:
			return Rule0Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 1:
			return Rule0AtomBind((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			case 0:
			return Rule0Ellipsis((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			// Labels outside 0 to 23 return null.
			default:
				return retval;
			}
		}
	}
}

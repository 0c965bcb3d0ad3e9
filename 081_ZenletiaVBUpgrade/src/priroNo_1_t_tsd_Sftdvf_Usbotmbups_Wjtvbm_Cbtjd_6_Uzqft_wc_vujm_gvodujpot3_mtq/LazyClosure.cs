/*
 * Implements several pattern-matching closures in one class, with closureid choosing which one.
 * apply matches the argument list against a fixed shape and gets frames of variable bindings. It
 * then builds an output term by applying functions looked up in the environment to those bindings.
 * Ids 3 and 1 take no arguments; they map new id-4 and id-2 closures over the segment made from
 * ListViewKey, and id 4 in turn maps id-5 closures over its Keys. Id 0 splits a string at a
 * CharUnderscore marker. Results with several frames resume through call, whose labels and state
 * layouts must match those built by the GenericInternalFunction and GenericPromise instances in
 * this class.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{  	
	/// <summary>
	/// One class serves several closures: closureid picks the argument pattern in apply and the
	/// term it builds. env is the defining environment that each match result is adjoined to.
	/// </summary>
	[System.Serializable]
	public class LazyClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Ids 0, 2, 4 and 5 match exactly one argument, ids 1 and 3
		/// accept only an empty argument list, and any other value makes apply return null.
		/// </summary>
		public  int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only cid and env are kept, which is why getcopy can
		/// pass null.
		/// </summary>
		public LazyClosure(int cid, Environment env, Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction and GenericPromise. label picks the
		/// step, and state holds the values saved when the continuation was built, in the order
		/// used at each creation site. Labels 3 to 6 take one frame as the head of arg, adjoin it
		/// to env and build a term; an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable rv = null;
			switch(label)
			{ 
				case 6:
				
				// The adjoined environment is written to the shared static
				// InternalFunction.addjoinresult and read straight back, so that slot holds only
				// the latest value.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());    
				rv = BuildNestedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 5:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());    
				rv = BuildSelectTerm(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 4:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());    
				rv = BuildSearchQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 3:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());    
				rv = BuildSegmentQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 2:
				// Label 2 comes from EvaluateAndFlatten: state is {original string atom, env,
				// globals} and arg is one frame from the string split.
				rv = BindBodyElement((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				// Label 1 is the promise from EvaluateSegment. It resumes the search one position
				// past the saved one and uses the frame from before Control was bound, so the
				// Control bindings do not stack.
				rv = EvaluateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 0:
				// Label 0 continues EvaluateSequence for one frame of a multi-frame marker test;
				// state holds the remaining list, segment start, env and globals.
				rv = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return rv;
		}
		
		/// <summary>
		/// Matches args for the current closureid, then builds the result term. When exp is not
		/// CallXOperator, only the first matching frame is used; when it is, every frame is mapped
		/// through call with the label that builds the same term. If nothing matches, a normal call
		/// yields the empty stream, while a CallXOperator call returns exp when it is a SymbolAtom
		/// and throws otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable applyresult = null;
			// Id 5 expects one EPair argument that binds Idx and Key, and builds an equality term
			// with BuildSelectTerm (label 5).
			if(closureid==5)
			{
				
				applyresult = EvaluateSingleTemplate(args, env, globals);
				if(applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != SymbolNames.CallXOperator)
					{
						result = BuildSelectTerm(env.adjoin((Frame)applyresult.getHead()), globals);
					}
					else
					{
						result = applyresult.flatmap(new GenericInternalFunction(this,5,new Object[]{globals}));
					}
				}
			}
			else if(closureid==4)
			{
				
				// Id 4 expects one list argument whose first element becomes ListViewName and
				// whose rest becomes Keys, and builds its term with BuildNestedQuery (label 6).
				applyresult = EvaluateSingleForm(args, env, globals);
				if(applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != SymbolNames.CallXOperator)
					{
						result = BuildNestedQuery(env.adjoin((Frame)applyresult.getHead()), globals);
					}
					else
					{
						result = applyresult.flatmap(new GenericInternalFunction(this,6,new Object[]{globals}));
					}
				}
			}
			else if(closureid==2)
			{
				
				applyresult = EvaluateListArguments(args, env, globals);
				if(applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != SymbolNames.CallXOperator)
					{
						result = BuildSearchQuery(env.adjoin((Frame)applyresult.getHead()), globals);
					}
					else
					{
						result = applyresult.flatmap(new GenericInternalFunction(this,4,new Object[]{globals}));
					}
				}
			}
			else if(closureid==3)
			{
				
				// Ids 3 and 1 take no arguments, and PairFrame.nil serves as the only match. Any
				// argument makes the match fail, so the empty-stream handling below applies.
				if(args == Compound.nil)
				{
					applyresult = PairFrame.nil;
					result = ExpandQuery(env.adjoin((Frame)applyresult.getHead()), globals);
				}
				else
				{
					applyresult = KStream.theEmptyStream;
				}
			}
			else if(closureid==1)
			{
				
				if(args == Compound.nil)
				{
					applyresult = PairFrame.nil;
					result = BuildCollectQuery(env.adjoin((Frame)applyresult.getHead()), globals);
				}
				else
				{
					applyresult = KStream.theEmptyStream;
				}
			}
			else if(closureid==0)
			{
				
				// Id 0 expects one string argument, splits it at a CharUnderscore marker and
				// passes the result to BuildSegmentQuery (label 3).
				applyresult = EvaluateBodyArgument(args, env, globals);
				if(applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != SymbolNames.CallXOperator)
					{
						result = BuildSegmentQuery(env.adjoin((Frame)applyresult.getHead()), globals);
					}
					else
					{
						result = applyresult.flatmap(new GenericInternalFunction(this,3,new Object[]{globals}));
					}
				}
			}
			// Reached for every id whose match failed, including ids 3 and 1 when they are given
			// arguments.
			if(applyresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp != SymbolNames.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// The copy keeps the closure id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LazyClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Maps a fresh id-4 closure over the segment that HashtableToSegment builds from the
		/// ListViewKey value. Each element of that segment therefore goes through
		/// EvaluateSingleForm and BuildNestedQuery.
		/// </summary>
		public Flowable ExpandQuery(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid0;
			Flowable funid1;
			funid0 = env.lookupVariable(SymbolNames.MapSegment);
			funid1 = env.lookupVariable(SymbolNames.HashtableToSegment);
			result = funid0.apply(new LazyClosure(4, env, globals).crossCons(funid1.apply(env.lookupVariable(SymbolNames.ListViewKey).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			
			return result;
		}
		
		public Flowable EvaluateSingleForm(Compound exp, Environment env, Globals globals)
		{
			Flowable result = null;
			// Accepts exactly one argument; an empty list, or one with a second element, gives the
			// empty stream.
			Frame cframe = PairFrame.nil;
			
			// exp === nil ?
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = BindListArgument(exp.car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable BindListArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			if(exp is ListAtom)
			{
				// Only ListAtom arguments match; their expanded content is bound element by
				// element in BindArgumentList.
				result = BindArgumentList(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		/// <summary>
		/// Example: content (v k1 k2) binds ListViewName to v and Keys to the rest (k1 k2). Content
		/// (v) or () yields the empty stream, so a name with no keys never matches.
		/// </summary>
		public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Boolean test;
			
			// exp === nil ?
			test = exp == Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ListViewName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
			// exp === nil ?
			test = exp == Compound.nil;
			if(!test)
			{
				// Keys is bound to the remainder after withEndingAtomToKons converts it.
				result = BindRestArgument(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable BindRestArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			cframe = cframe.addBinding(new Binding(SymbolNames.Keys, (Flowable)exp));
			result = cframe;
			
			return result;
		}
		
		/// <summary>
		/// Builds a PercentMethod term whose name is ListViewName joined with
		/// InitializeColumnKeysAtom by StringAppend. It adds PercentVoid and PercentArgs parts and
		/// a PercentSeq body made by mapping an id-5 closure over Keys, so each key entry becomes
		/// one BuildSelectTerm term.
		/// </summary>
		public Flowable BuildNestedQuery(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid2;
			funid2 = env.lookupVariable(SymbolNames.PercentMethod);
			result = funid2.apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ListViewName).crossCons(((Sexp)VbUpgradeAtoms.InitializeColumnKeysAtom).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.PercentVoid).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.PercentArgs).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.PercentSeq).apply(env.lookupVariable(SymbolNames.MapSegment).apply(new LazyClosure(5, env, globals).crossCons(env.lookupVariable(SymbolNames.Keys).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)))), null, globals);
			
			return result;
		}
		
		/// <summary>
		/// Builds PercentEquals of a PercentDot chain and Key. The chain starts at PercentThis,
		/// adds an id built by StringAppend from StringUnderscore, ListViewName,
		/// ColumnHeaderPrefixAtom and Idx, then adds an id from NameAtom.
		/// </summary>
		public Flowable BuildSelectTerm(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid3, funid4, funid5, funid6;
			Compound funid7;
			funid3 = env.lookupVariable(SymbolNames.PercentEquals);
			funid4 = env.lookupVariable(SymbolNames.PercentDot);
			funid5 = env.lookupVariable(SymbolNames.PercentDot).apply(env.lookupVariable(SymbolNames.PercentThis).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.StringAppend).apply(((Sexp)VbUpgradeAtoms.StringUnderscore).crossCons(env.lookupVariable(SymbolNames.ListViewName).crossCons(((Sexp)VbUpgradeAtoms.ColumnHeaderPrefixAtom).crossCons(env.lookupVariable(SymbolNames.Idx).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			funid6 = env.lookupVariable(SymbolNames.PercentId);
			// The one-element list holding NameAtom is created on first use and cached in the
			// static VbUpgradeAtoms.PendingCompound5, so later calls reuse the same Compound.
			if((VbUpgradeAtoms.PendingCompound5)!=null) funid7 = VbUpgradeAtoms.PendingCompound5;
			else
			{
				funid7 = new Compound((Sexp)VbUpgradeAtoms.NameAtom, (Compound)Compound.nil);
				VbUpgradeAtoms.PendingCompound5 = funid7;
			}
			result = funid3.apply(funid4.apply(funid5.crossCons(funid6.apply(funid7, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.Key).crossCons((Flowable)Compound.nil)), null, globals);
			
			return result;
		}
		
		public Flowable EvaluateSingleTemplate(Compound exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			
			// exp === nil ?
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = CheckFunctorExpression(exp.car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// wfeFunctorCheckExpression returns null unless exp is headed by EPair; the cdr of the
			// returned expression holds the pair's arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null)
			{
				result = BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// exp.length == 2 ? (exp empty is zero)
			if((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Idx, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Key, (Flowable)exp.car));
				exp = exp.cdr;
				
				result = cframe;
			}
			else result = KStream.theEmptyStream;
			
			return result;
		}
		
		/// <summary>
		/// Same shape as ExpandQuery but maps an id-2 closure, so each segment element goes through
		/// EvaluateListArguments and BuildSearchQuery.
		/// </summary>
		public Flowable BuildCollectQuery(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid7, funid8;
			funid7 = env.lookupVariable(SymbolNames.MapSegment);
			funid8 = env.lookupVariable(SymbolNames.HashtableToSegment);
			result = funid7.apply(new LazyClosure(2, env, globals).crossCons(funid8.apply(env.lookupVariable(SymbolNames.ListViewKey).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			
			return result;
		}
		
		/// <summary>
		/// Matches the same one-argument, list-with-rest pattern as EvaluateSingleForm, through its
		/// own chain of methods.
		/// </summary>
		public Flowable EvaluateListArguments(Compound exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			
			// exp === nil ?
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = EvaluateListAtom(exp.car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable EvaluateListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			if(exp is ListAtom)
			{
				result = BindListElements(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable BindListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Boolean test;
			
			// exp === nil ?
			test = exp == Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ListViewName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
			// exp === nil ?
			test = exp == Compound.nil;
			if(!test)
			{
				result = BindTailElement(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable BindTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			cframe = cframe.addBinding(new Binding(SymbolNames.Keys, (Flowable)exp));
			result = cframe;
			
			return result;
		}
		
		/// <summary>
		/// Looks for a CharUnderscore position whose remainder holds no further marker, with
		/// Control bound to the segment from iseg up to the current position. The frame holds
		/// segatom itself and setEnd changes it as the scan advances. Because of this, each call
		/// creates a fresh SegmentAtom and the loop returns as soon as it finds a match.
		/// </summary>
		public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame oldframe = cframe;
			Flowable test = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Control, (Flowable)segatom));
			while(exp != Compound.nil)
			{
				if((test = EvaluateWithoutMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The match is interleaved with a promise that resumes one position later, so
					// further split points are produced lazily.
					result = test.interleave(new GenericPromise(this,1, new Object[]{exp, iseg, oldframe, env, globals}));
					return result;
				}
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			// At the end of the list exp is nil, and EvaluateWithoutMarker returns the empty
			// stream for nil, so a string with no accepted marker yields nothing.
			result = EvaluateWithoutMarker(exp, cframe, env, globals);
			
			return result;
		}
		
		/// <summary>
		/// Calls PutHash with the string made from the Control segment, the HelperScrollHandlersKey
		/// value and ScrollName, in that order.
		/// </summary>
		public Flowable BuildSegmentQuery(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid13;
			funid13 = env.lookupVariable(SymbolNames.PutHash);
			result = funid13.apply(env.lookupVariable(SymbolNames.String).apply(env.lookupVariable(SymbolNames.Control).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.HelperScrollHandlersKey).crossCons(env.lookupVariable(SymbolNames.ScrollName).crossCons((Flowable)Compound.nil))), null, globals);
			
			return result;
		}
		
		/// <summary>
		/// ScrollName is bound to the whole original string argument, not to either segment.
		/// </summary>
		public Flowable BindBodyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			cframe = cframe.addBinding(new Binding(SymbolNames.ScrollName, (Flowable)exp));
			result = cframe;
			
			return result;
		}
		
		public Flowable EvaluateBodyArgument(Compound exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			
			// exp === nil ?
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = EvaluateAndFlatten(exp.car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable closure = null;
			closure = EvaluateStringAtom(exp, cframe, env, globals);
			// Each frame from the split is extended through label 2 of call, with the original
			// atom saved in state.
			result = closure.flatmap(new GenericInternalFunction(this,2,new Object[]{exp, env, globals}));
			
			return result;
		}
		
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			if(exp is StringAtom)
			{
				result = EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		/// <summary>
		/// Example, with M as CharUnderscore: chars a M b M c bind Control to a M b and EventName
		/// to c, because the first M is followed by a remainder that still holds a marker. Chars M
		/// x give an empty Control, and a string without M gives the empty stream.
		/// </summary>
		public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			result = EvaluateSegment(exp, exp, cframe, env, globals);
			
			return result;
		}
		
		/// <summary>
		/// Binds EventName to the segment starting at iseg and scans the rest. It matches only if
		/// no element is the CharUnderscore marker, and the frame is returned once the scan reaches
		/// nil.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable test = null;
			Frame oldframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.EventName, (Flowable)segatom));
			while(exp != Compound.nil)
			{
				// The marker test runs against oldframe. A single-frame result replaces it and the
				// scan continues in place, while a multi-frame result continues per frame through
				// label 0.
				if((test = CheckMarkerPresence(exp.car, oldframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(test.isSingletonStream())
					{
						oldframe = (Frame)test.getHead();
					}
					else
					{
						result = test.flatmap(new GenericInternalFunction(this,0, new Object[]{exp, iseg, env, globals}));
						return result;
					}
				}
				else
				{
					// A marker was found with input still remaining, so ReturnFrameIfEmpty gives
					// the empty stream.
					result = ReturnFrameIfEmpty(exp, cframe, env, globals);
					return result;
				}
				segatom.setEnd(exp);
			}
			result = ReturnFrameIfEmpty(exp, cframe, env, globals);
			
			return result;
		}
		
		/// <summary>
		/// Builds a PercentCall of the id named by ListViewName joined with
		/// InitializeColumnKeysAtom, with a PercentParam argument part.
		/// </summary>
		public Flowable BuildSearchQuery(Environment env, Globals globals)
		{
			Flowable result = null;
			Flowable funid14;
			funid14 = env.lookupVariable(SymbolNames.PercentCall);
			result = funid14.apply(env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ListViewName).crossCons(((Sexp)VbUpgradeAtoms.InitializeColumnKeysAtom).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.PercentParam).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return result;
		}
		
		/// <summary>
		/// Returns cframe when exp equalp CharUnderscore, otherwise the empty stream.
		/// </summary>
		public Flowable TestMarkerEquality(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			if(exp.equalp((Sexp)VbUpgradeAtoms.CharUnderscore))
			{
				
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		/// <summary>
		/// Inverts TestMarkerEquality: the frame passes for any element that is not the marker.
		/// </summary>
		public Flowable CheckMarkerPresence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			if(TestMarkerEquality((Sexp)exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only when the whole input has been consumed.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			// exp === nil ?
			if(exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			
			return result;
		}
		
		public Flowable EvaluateWithoutMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			
			// Matches only a non-empty list that starts with the marker. The marker is dropped,
			// and the rest goes to EvaluateSequence as both the list and the segment start.
			if(!(exp == Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
			result = EvaluateSequence(exp, exp, cframe, env, globals);
			
			return result;
		}
		
	}
}

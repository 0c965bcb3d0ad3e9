/*
 * Matches a closure's arguments against one of four patterns chosen by closureid and, on success,
 * evaluates a body in the closure environment extended with the bindings. Each matching step
 * returns KStream.theEmptyStream on failure or a Frame of new bindings. Multi-step patterns
 * continue through flatmap with GenericInternalFunction, which calls back into call with a label
 * and a state array. Segment scans return one solution and queue the next lazily through
 * GenericPromise. Pattern 0 uses the nested ElementMatcher to take apart an object form, splits
 * its key string at an underscore and rebuilds the object without that key property.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	/// <summary>
	/// Behaviour depends only on closureid and the inherited environment; closureid is carried
	/// unchanged into every copy made by getcopy.
	/// </summary>
	[System.Serializable]
	public class PatternMatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the pattern in apply: 0 is an object with a key property, 1 is exactly two
		/// arguments, 2 is a DotMarker form then one value, and 3 is an IdMarker form then one
		/// value. Any other value makes apply return null.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is accepted but not stored; getcopy passes null for it.
		/// </summary>
		public PatternMatchClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Pattern 3 requires args of the shape ((IdMarker c) z). The first argument goes through
		/// CheckFunctorThenBindRest, and each resulting frame is handed by label 4 to
		/// BindSingleElement together with the remaining arguments. Empty args fail at once.
		/// </summary>
		public  Flowable EvaluateFirstThenRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			bool expraux=exp == Compound.nil;
			if (expraux==false)
			{
				// The state order {rest, env, globals} must match the casts in call label 4.
				return CheckFunctorThenBindRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument is left, binding it to ZVar. For example, rest
		/// (5) binds ZVar=5, while () or (5 6) fail.
		/// </summary>
		public  Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false)
			{
				
				cframe=cframe.addBinding(new Binding(SymbolNames.ZVar,exp.car));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null unless exp is a compound headed by IdMarker; the
		/// cdr of the returned compound holds the marker's operands.
		/// </summary>
		public  Flowable CheckFunctorThenBindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker))==null)
			{
				return KStream.theEmptyStream;
			}else{
				return BindSingleFromRest(((Compound)exp).cdr,cframe,env , globals );
			}
		}
		/// <summary>
		/// Requires exactly one operand, bound to CountVar, so (IdMarker n) matches but (IdMarker)
		/// and (IdMarker n m) do not.
		/// </summary>
		public  Flowable BindSingleFromRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false)
			{
				
				cframe=cframe.addBinding(new Binding(SymbolNames.CountVar,exp.car));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the LoadKeyCollectionImageList value with the argument list (CountVar ZVar), both
		/// read from the adjoined environment, so the pattern frame must have bound them.
		/// </summary>
		public  Flowable ApplyMatchedVariables(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.LoadKeyCollectionImageList)
			.apply(env.lookupVariable(SymbolNames.CountVar)
				.crossCons(env.lookupVariable(SymbolNames.ZVar)
				.crossCons(Compound.nil)),(Flowable) null,(Globals) globals);
			
		}
		
		/// <summary>
		/// Pattern 2 requires args of the shape ((DotMarker l (IdMarker c)) z). The first argument
		/// binds Left and CountVar, then label 2 binds ZVar from the single remaining argument.
		/// </summary>
		public  Flowable EvaluateHeadThenTail(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			bool expraux=exp == Compound.nil;
			if (expraux==false)
			{
				return CheckFunctorThenMatchPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr, env , globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindPatternElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false)
			{
				
				cframe=cframe.addBinding(new Binding(SymbolNames.ZVar,exp.car));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable CheckFunctorThenMatchPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker))==null)
			{
				return KStream.theEmptyStream;
			}else{
				return MatchTwoElements(((Compound)exp).cdr,cframe,env , globals );
			}
		}
		/// <summary>
		/// Walks the DotMarker operands by position. The first is bound to Left, and exactly one
		/// more must follow, which must itself be an IdMarker form. For example, (a (IdMarker 3))
		/// binds Left=a and CountVar=3, while (a) or (a b c) fail.
		/// </summary>
		public  Flowable MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			bool expraux;
			expraux = exp == Compound.nil;
			if (expraux==false)
			{
				
				cframe=cframe.addBinding(new Binding(SymbolNames.Left,exp.car));
				exp=(Compound)(exp.cdr);
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			expraux = exp == Compound.nil || exp.cdr != Compound.nil;
			if (expraux==false)
			{
				return CheckFunctorThenMatchRest(exp.car, cframe, env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable CheckFunctorThenMatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker))==null)
			{
				return KStream.theEmptyStream;
			}else{
				return BindElementFromRest(((Compound)exp).cdr,cframe,env , globals );
			}
		}
		public  Flowable BindElementFromRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false)
			{
				
				cframe=cframe.addBinding(new Binding(SymbolNames.CountVar,exp.car));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same call as ApplyMatchedVariables, serving as the body of pattern 2.
		/// </summary>
		public  Flowable ApplyLookedUpVariables(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.LoadKeyCollectionImageList)
			.apply(env.lookupVariable(SymbolNames.CountVar)
				.crossCons(env.lookupVariable(SymbolNames.ZVar)
				.crossCons(Compound.nil)),(Flowable) null,(Globals) globals);
			
		}
		
		/// <summary>
		/// Pattern 1 matches any argument list of length two and adds no bindings, returning the
		/// empty frame as its success value.
		/// </summary>
		public  Flowable RequireTwoElements(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				exp=(Compound)(exp.cdr);
				exp=(Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of pattern 1: the environment is ignored and the result is the empty list.
		/// </summary>
		public  Flowable ReturnEmptyList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Pattern 0 requires exactly one argument, which MatchSchArgs matches with an
		/// ElementMatcher. The flatmap continuation is given Sch and that argument, and the body
		/// later looks Sch up.
		/// </summary>
		public  Flowable MatchArgumentList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)==false)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList((SchMatcherFunc)new ElementMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(SymbolNames.Sch,new SchMatcherFuncList((SchMatcherFunc)new ElementMatcher(env),null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of pattern 0, run in order: define ImgIndex as the zero string, split KeyValue at
		/// its first underscore, register the entry through PutCollectionHash, then return
		/// FillCollectionsKeys applied to Caret(Sch, RubyObjectMarker(Type, Name, P1 ++ P2)).
		/// </summary>
		public  Flowable DefineAndRunMatch(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.ImgIndex,VbUpgradeAtoms.ZeroStringAtom)).forceAllSolutions();
			// forceAllSolutions runs the lazy assignments now, because the later lookups of
			// ImgIndex and KeyValue depend on them. If no underscore is found, ImgIndex keeps the
			// zero string and KeyValue is unchanged.
			MatchHeadAndAdjoin(env, globals).forceAllSolutions();
			// ImgIndex and KeyValue are read only after the split. For a key of "3_icon", the
			// entry uses the text built from "icon" as its key and the number converted from the
			// part "3" as its index.
			env.lookupVariable(SymbolNames.PutCollectionHash)
			.apply(env.lookupVariable(SymbolNames.Name)
				.crossCons(env.lookupVariable(SymbolNames.KeyValue)
				.crossCons(env.lookupVariable(SymbolNames.StringToNumber)
					.apply(env.lookupVariable(SymbolNames.ImgIndex)
						.crossCons(Compound.nil),(Flowable) null,(Globals) globals)
					.crossCons(Compound.nil))),(Flowable) null,(Globals) globals).forceAllSolutions();
			// P1 and P2 are the elements before and after the matched key property, so crossAppend
			// rebuilds the object operands with that property left out.
			return env.lookupVariable(SymbolNames.FillCollectionsKeys)
			.apply(env.lookupVariable(SymbolNames.Caret)
				.apply(env.lookupVariable(SymbolNames.Sch)
					.crossCons(env.lookupVariable(SymbolNames.RubyObjectMarker)
						.apply(env.lookupVariable(SymbolNames.Type)
							.crossCons(env.lookupVariable(SymbolNames.Name)
								.crossCons(env.lookupVariable(SymbolNames.P1)
									.crossAppend(env.lookupVariable(SymbolNames.P2)
										.crossAppend(Compound.nil)))),(Flowable) null,(Globals) globals)
						.crossCons(Compound.nil)),(Flowable) null,(Globals) globals)
				.crossCons(Compound.nil),(Flowable) null,(Globals) globals);
		}
		
		/// <summary>
		/// Uses only the head of the KeyValue value and only the first solution of the scan, which
		/// is the split at the earliest underscore. If the value is not a string atom or has no
		/// underscore, the result is the empty list and nothing is changed.
		/// </summary>
		public  Flowable MatchHeadAndAdjoin(Environment env, Globals globals)
		{
			
			Sexp exp=env.lookupVariable(SymbolNames.KeyValue).getHead();
			Flowable cans=null;
			Frame cframe=PairFrame.nil;
			
			
			if ((cans = MatchStringAtom(exp, cframe, env , globals ))!=KStream.theEmptyStream)
			{
				
				// Only the first frame is adjoined; the later splits queued by MatchSegment are
				// never forced here.
				env=env.adjoin((Frame) cans.getHead());
				return UpdateMatchVariables(env,globals);
			}
			else
			{
				cans = (Flowable)cframe;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Replaces ImgIndex with String applied to the elements of the Idx segment, and KeyValue
		/// with String applied to the elements of the KVar segment. The first assignment is forced
		/// before the second is returned.
		/// </summary>
		public  Flowable UpdateMatchVariables(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolNames.ImgIndex,env.lookupVariable(SymbolNames.String)
				.apply(env.lookupVariable(SymbolNames.Idx)
					.crossAppend(Compound.nil),(Flowable) null,(Globals) globals))
			.forceAllSolutions();
			
			return env.setVariable(SymbolNames.KeyValue,env.lookupVariable(SymbolNames.String)
				.apply(env.lookupVariable(SymbolNames.KVar)
					.crossAppend(Compound.nil),(Flowable) null,(Globals) globals));
			
		}
		
		/// <summary>
		/// Non-string values fail; a string is turned into a list of characters for the segment
		/// scan.
		/// </summary>
		public  Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp is StringAtom)
			{
				return MatchCharList(((StringAtom)exp).toCharList(),cframe,env , globals );
			}else{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchSegment(exp,exp,cframe,env , globals );
		}
		
		/// <summary>
		/// Scans left to right for an underscore character. Idx is bound to a SegmentAtom running
		/// from iseg to the current position, and setEnd grows it as exp advances. For the
		/// characters a, b, _, c: a and b fail, the segment becomes (a b), the underscore succeeds,
		/// and KVar covers (c).
		/// </summary>
		public  Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The frame from before Idx was added, kept so a retry can bind a fresh Idx segment.
			Frame icframe=cframe;
			Flowable cans=null;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolNames.Idx,seg));
			while(exp!=Compound.nil)
			{
				if((cans = SkipEllipsisMarker(exp, cframe, env , globals ))!=KStream.theEmptyStream)
				{
					
					// On success this split is returned first, interleaved with a promise (label
					// 0) that resumes scanning past this underscore from iseg. For "a_b_c" this
					// yields Idx=(a), then Idx=(a b) lazily. Returning here also means seg is not
					// extended after it has been handed out.
					return ((Flowable)(cans))
						.interleave((Forzable)new GenericPromise(this,0,new object[]{exp, iseg,
							icframe,
							env , globals })
						);
					
				}
				else
				{
					exp=(Compound)(exp.cdr);
					seg.setEnd(exp);
				}
				
			}
			// Reached with exp empty, where SkipEllipsisMarker fails, so a string with no further
			// underscore ends with the empty stream.
			return SkipEllipsisMarker(exp, cframe, env , globals );
		}
		
		/// <summary>
		/// Succeeds only when exp is non-empty and its first element equals the underscore
		/// character, which is then dropped.
		/// </summary>
		public  Flowable SkipEllipsisMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp == Compound.nil || exp.car.equalp(VbUpgradeAtoms.CharUnderscore)==false)==false)
			{
				exp=(Compound)(exp.cdr);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingSegment(exp,exp,cframe,env , globals );
		}
		/// <summary>
		/// Binds KVar to a segment from exp to the end of the list; the segment is empty when the
		/// underscore is the last character.
		/// </summary>
		public  Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe=cframe.addBinding(new Binding(SymbolNames.KVar,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// exp acts as a mode flag here. CallXOperator asks for every solution as a stream; any
		/// other value asks for the result of the first solution only. In single-result mode,
		/// failure returns exp itself when it is a symbol and throws OutOfTheLanguageException
		/// otherwise. In stream mode, failure gives the empty stream.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) 
		{
			Flowable ret=null;
			Flowable cando=null;
			
			
			switch(closureid)
			{
				case  3:
					cando = EvaluateFirstThenRest(args, env, globals);
					if (cando != KStream.theEmptyStream)
					{
						if (exp != (Flowable) SymbolNames.CallXOperator)
						{
							// Only the first matching frame is used, adjoined to the closure
							// environment before the body runs.
							ret = ApplyMatchedVariables(env.adjoin((Frame) cando.getHead()),globals);
						}
						else
						{
							// Label 5 runs the body once per matching frame.
							ret = cando.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
						}
					}
					break;
				case  2:
					cando = EvaluateHeadThenTail(args, env, globals);
					
					if (cando != KStream.theEmptyStream)
					{
						
						if (exp != (Flowable) SymbolNames.CallXOperator)
						{
							ret = ApplyLookedUpVariables(env.adjoin((Frame) cando.getHead()),globals);
						}
						else
						{
							ret = cando.flatmap(new GenericInternalFunction(this,3,new object[]{globals}));
						}
					}
					break;
				case  1:
					cando = RequireTwoElements(args, env, globals);
					if (cando != KStream.theEmptyStream)
					{
						
						// Pattern 1 has no stream mode, so its body runs on the single empty frame
						// whatever exp is.
						ret = ReturnEmptyList(env.adjoin((Frame) cando.getHead()),globals);
					}
					break;
				case  0:
					cando = MatchArgumentList(args, env, globals);
					if (cando != KStream.theEmptyStream)
					{
						
						if (exp != (Flowable) SymbolNames.CallXOperator)
						{
							ret = DefineAndRunMatch(env.adjoin((Frame) cando.getHead()),globals);
						}
						else
						{
							ret = cando.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
					break;
			}
			
			// The comparison is by reference with the shared empty stream. A null cando from an
			// unknown closureid skips this block, and null is returned.
			if (cando == KStream.theEmptyStream)
			{
				if (exp == (Flowable) SymbolNames.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return (Flowable) exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return ret;
		}

		/// <summary>
		/// Keeps closureid and rebinds the closure to env, which the matching and the bodies then
		/// use through the inherited env field.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
		    return new PatternMatchClosure2(closureid, env, null);	
		}
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction and GenericPromise; label selects
		/// the step and state holds what the caller packed. Labels 5, 3 and 1 adjoin the head frame
		/// of arg to the closure's own env and run a body, also storing that environment in the
		/// static InternalFunction.addjoinresult. Labels 4 and 2 continue a pattern with arg as the
		/// frame. Label 0 resumes the underscore scan one element past state[0].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable ret=null;
			switch(label)
			{
				case  5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ApplyMatchedVariables(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case  4:
					ret = BindSingleElement((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case  3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = ApplyLookedUpVariables(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case  2:
					ret = BindPatternElement((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case  1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = DefineAndRunMatch(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case  0:
					ret = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)(state[2]), (Environment)state[3], (Globals)state[4]);
					break;
			}
			return ret;
		}
		
		#region Matcher
		
		/// <summary>
		/// Matches an object form of the shape (RubyObjectMarker (TypeMarker ImageListAtom) name
		/// p1... (VbPropMarker KeyAtom key s...) p2...). It binds Type to the TypeMarker form, Name
		/// to name, P1 and P2 to the elements around the property, KeyValue to key, and SVar to the
		/// rest of the property's operands. Each such property in the list yields its own solution.
		/// </summary>
		[System.Serializable]
		public class ElementMatcher: SchMatcherFunc
		{
			
			/* private env */
			
			private Environment env = null;
			
			public ElementMatcher(Environment e)
			{
				env= e;
			}
		
			public  Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RubyObjectMarker))==null)
				{
					return KStream.theEmptyStream;
				}else{
					return MatchElementList(((Compound)exp).cdr,cframe,env , globals );
				}
			}
			/// <summary>
			/// The first operand must be the TypeMarker form; label 3 then binds Name and scans the
			/// remaining operands.
			/// </summary>
			public  Flowable MatchElementList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (exp != Compound.nil)
				{
					return MatchFirstElement(exp.car, cframe, env , globals ).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr, env , globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The operand after the type form is bound to Name; if it is missing, the match fails.
			/// </summary>
			public  Flowable BindHeadAndMatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (exp != Compound.nil)
				{
					cframe=cframe.addBinding(new Binding(SymbolNames.Name,exp.car));
					exp=(Compound)(exp.cdr);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return MatchSegmentElements(exp,exp,cframe,env , globals );
			}
			
			/// <summary>
			/// The same lazy segment scan as MatchSegment, but here P1 collects the elements
			/// skipped before the first VbPropMarker form whose first operand is KeyAtom. Label 2
			/// later resumes after that element with the frame from before P1 was bound, to find
			/// further such properties.
			/// </summary>
			public  Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				
				Frame icframe=cframe;
				Flowable cans=null;
				SegmentAtom seg=new SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Binding(SymbolNames.P1,seg));
				while(exp!=Compound.nil)
				{
					if((cans = MatchNextElement(exp, cframe, env , globals ))!=KStream.theEmptyStream)
					{
						return ((Flowable)(cans))
							.interleave((Forzable)new GenericPromise(this,2,new object[]{exp, iseg,
								icframe,
								env , globals })
							);
						
					}
					else
					{
						exp=(Compound)(exp.cdr);
						seg.setEnd(exp);
					}
				}
				return MatchNextElement(exp, cframe, env , globals );
			}
			/// <summary>
			/// Label 1 binds P2 to the elements after the matched property, which may be none.
			/// </summary>
			public  Flowable MatchNextElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return CheckFunctorThenMatchTail(exp.car, cframe, env , globals ).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr, env , globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public  Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentToEnd(exp,exp,cframe,env , globals );
			}
			public  Flowable BindSegmentToEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe=cframe.addBinding(new Binding(SymbolNames.P2,new SegmentAtom(exp,Compound.nil)));
			}
			public  Flowable CheckFunctorThenMatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbPropMarker))==null)
				{
					return KStream.theEmptyStream;
				}else{
					return MatchTailPattern(((Compound)exp).cdr,cframe,env , globals );
				}
			}
			/// <summary>
			/// The property must start with KeyAtom and have at least one more operand. For
			/// example, (VbPropMarker KeyAtom "3_icon" x) binds KeyValue="3_icon" and SVar=(x).
			/// </summary>
			public  Flowable MatchTailPattern(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				bool expraux = exp == Compound.nil || exp.car.equalp(VbUpgradeAtoms.KeyAtom)==false;
				if (expraux==false)
				{
					exp=(Compound)(exp.cdr);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				expraux = exp == Compound.nil;
				if (expraux==false)
				{
					cframe=cframe.addBinding(new Binding(SymbolNames.KeyValue,exp.car));
					exp=(Compound)(exp.cdr);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindTailSegment(exp,exp,cframe,env , globals );
			}
			public  Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe=cframe.addBinding(new Binding(SymbolNames.SVar,new SegmentAtom(exp,Compound.nil)));
			}
			/// <summary>
			/// Checks the type form first; label 0 then binds Type to the whole form exp, not to
			/// its operands.
			/// </summary>
			public  Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable cans=null;
				cans = CheckFunctorThenMatchEmpty(exp, cframe, env , globals );
				return cans.flatmap(new GenericInternalFunction(this,0,new object[]{exp, env , globals }));
			}
			public  Flowable BindLiteralValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Type,exp));
				return cframe;
			}
			public  Flowable CheckFunctorThenMatchEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TypeMarker))==null)
				{
					return KStream.theEmptyStream;
				}else{
					return MatchEmptyList(((Compound)exp).cdr,cframe,env , globals );
				}
			}
			/// <summary>
			/// Requires exactly one operand equal to ImageListAtom and adds no bindings.
			/// </summary>
			public  Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((exp == Compound.nil || exp.cdr != Compound.nil || exp.car.equalp(VbUpgradeAtoms.ImageListAtom)==false)==false)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuations for this matcher: label 3 binds Name and scans, 2 resumes the property
			/// scan one element on, 1 binds P2, and 0 binds Type. The state order mirrors each
			/// creating call.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable ret=null;
				switch(label)
				{
					case  3:
						ret = BindHeadAndMatchRest((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
						break;
					case  2:
						ret = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)(state[2]), (Environment)state[3], (Globals)state[4]);
						break;
					case  1:
						ret = BindRestSegment((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
						break;
					case  0:
						ret = BindLiteralValue((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
				return ret;
			}
			/// <summary>
			/// Entry point required by SchMatcherFunc; it delegates to MatchExpression with the
			/// given frame.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
			    return MatchExpression(exp, cframe, env, globals);				
			}
			
		}
		#endregion
	}
	
}

/*
 * Computes a possibly renamed event or component name through four procedures, chosen by
 * closureid, that run in the Kablok runtime. Each apply call first pattern-matches its argument
 * list into a frame of bindings, and only when the match succeeds does it evaluate a body in the
 * closure's environment extended by that frame. Matching uses streams of frames: a failed match
 * returns KStream.theEmptyStream, and a returned frame stands for one solution. Multi-step
 * patterns are chained with flatmap and interleave through GenericInternalFunction and
 * GenericPromise objects, which call back into call with a numeric label and a captured state
 * array. Bodies look up helpers such as the symbol table, the renaming table and predicates by
 * symbol in the environment, and they treat any head other than Globals.FALSE as true.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	/// <summary>
	/// Event renaming closures runtime implementation  
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Stores cid as the body selector and passes env to the base closure; globals is not
		/// stored.
		/// </summary>
		public SpecialFormClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		#region Methods and operators
		/// <summary>
		/// Selects which procedure body apply runs, 0 to 3; ids outside that range match no case in
		/// apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Continuation entry for the lazy stream steps built in this class, called with the label
		/// and state array given at creation. Labels 0 and 1 continue the pattern of closureid 1, 2
		/// runs its CallXOperator mode, 3 is the deferred half of closureid 2's interleave, 4
		/// finishes closureid 2's pattern and 5 runs its CallXOperator mode. Each state layout must
		/// match the array built at its creation site, and an unknown label returns null.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable retValue = null;
			switch(label)
			{
					#region Inverse code bodies

				// Label 5 receives one solution of closureid 2's match. Its frame is arg's head
				// and extends this closure's own env, because state holds only globals. The
				// extended env passes through the static InternalFunction.addjoinresult, which
				// every closure shares.
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = LookupSecondVariable(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 4:
					// Label 4: state is {remaining arguments, env, globals} from ExpandSequence,
					// and arg is one frame produced for the first argument.
					retValue = BindPairFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 3:
					// Label 3 ignores arg; state carries the first argument and its starting
					// frame, so the ValidateFrame branch is evaluated only when the interleave
					// asks for it.
					retValue = ValidateFrame((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 2:
					// Same steps as label 5, but it ends in ApplyConsCall, the body of closureid
					// 1.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retValue = ApplyConsCall(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 1:
					// Label 1: state comes from ExpandBodyForms, and arg is a frame already
					// holding Component and Item.
					retValue = BindPairedArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 0:
					// Label 0: state holds the Dot expression's arguments after its first Id term.
					retValue = ProcessSingleExpression((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
					#endregion


				default: break;
			}
			return retValue;
		}
		
		/// <summary>
		/// Closure runtime
		/// </summary>
		/// <param name="args"></param>
		/// <param name="exp"></param>
		/// <param name="globals"></param>
		/// <returns></returns>
		public override Flowable apply(Compound args, Flowable exp,Globals globals)
		{
            // Each case matches args into the frame stream tmp and evaluates a body only when tmp
            // is not theEmptyStream, using the first frame as tmp.getHead(). A failed match leaves
            // tmp empty for the check after the switch.
            Flowable retValue = null;
			Flowable tmp=null;

            switch (closureid)
            {
				#region Procedure bodies
				// closureid 3 expects exactly (compName item).
				case 3:
					tmp = BindLambdaArguments(args,env,globals);
	            	if(tmp!=KStream.theEmptyStream)
	            	{
	               		retValue = EvaluateGuardedBody(env.adjoin((Frame)tmp.getHead()),globals);
					}
                    break;
				// closureid 2 expects (first eventName newEvent). Here first must be nil or must
				// not be a VbUserType, and the interleave can yield more than one frame for a
				// single call.
				case 2:
					tmp = ExpandSequence(args,env,globals);
	            	if(tmp!=KStream.theEmptyStream)
	            	{
	              		// Outside CallXOperator mode only the first solution is used. Under
	              		// CallXOperator every solution is mapped lazily through label 5, so the
	              		// result is a stream of NewEvent values.
	              		if(!(exp==Symbols.CallXOperator))
	               		{
		           			retValue = LookupSecondVariable(env.adjoin((Frame)tmp.getHead()),globals);//->FSucc
		           		}
		           		else
		           		{
		           			Flowable tmp_ = tmp;
		           			int temp_label184= 5;
							retValue = tmp_.flatmap(new GenericInternalFunction(this,temp_label184,new object[]{globals}));//->FFail
		           		
		           		}
	            	}
                    break;
				// closureid 1 expects (component (Dot (Id item) (Id k)) eventName newEvent), where
				// k must equal Literals.KeywordId.
				case 1:
					tmp = ExpandBodyForms(args,env,globals);
	            	if(tmp!=KStream.theEmptyStream)
	            	{
	              		// Same split as closureid 2: first solution only, or every solution
	              		// through label 2 under CallXOperator.
	              		if(!(exp==Symbols.CallXOperator))
	               		{
		           			retValue = ApplyConsCall(env.adjoin((Frame)tmp.getHead()),globals);//->FSucc
		           		}
		           		else
		           		{
		           			Flowable tmp_ = tmp;
		           			int temp_label194= 2;
							retValue = tmp_.flatmap(new GenericInternalFunction(this,temp_label194,new object[]{globals}));//->FFail
		           		
		           		}
	            	}
                    break;
				// closureid 0 binds exactly four arguments by position.
				case 0:
					tmp = BindFourArguments(args,env,globals);
	            	if(tmp!=KStream.theEmptyStream)
	            	{
	               		retValue = DefineGuardedResult(env.adjoin((Frame)tmp.getHead()),globals);
					}
                    break;

				#endregion

                default: break;

            }
            // Reached on a failed match. Example: closureid 0 called with three arguments makes
            // BindFourArguments fail, so a CallXOperator caller gets an empty stream, a symbol exp
            // is returned unchanged and any other exp raises OutOfTheLanguageException.
            if (tmp==KStream.theEmptyStream)
            {
            	if(exp==Symbols.CallXOperator)
            	{
            		retValue = KStream.theEmptyStream;// empty means failed
            	}
            	else
            	{
            		if((exp) is SymbolAtom)
            		{
            			retValue = exp;// not defined
            		}
            		else
            		{
                	throw new OutOfTheLanguageException(exp);// executing an expression which is not allowed or not defined.
                	}
            	}
            }
          return retValue;
		}

		 #region Instructions for the procedure bodies execution.
		/// <summary>
		/// Used by label 4: exactly two arguments must remain, and EventName then NewEvent are
		/// added to the frame built for the first argument; otherwise the match fails.
		/// </summary>
		public Flowable BindPairFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventName,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewEvent,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument is matched from a fresh empty
		/// frame, and every resulting frame continues with the remaining arguments through label 4.
		/// </summary>
		public Flowable ExpandSequence(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp!=Compound.nil))
			{
				Flowable tmp = InterleaveWithPromise(exp.car,cframe,env,globals);
		    	return (tmp).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals})); 
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Merges two alternatives for the first argument: RequireNilOrFrame is evaluated now, and
		/// a label-3 promise for ValidateFrame runs only when interleave needs it. cframe__ is the
		/// frame captured for that promise.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe__ = cframe;
			Flowable tmp=null;
			tmp = RequireNilOrFrame(exp,cframe,env,globals);
		    return (tmp).interleave(new GenericPromise(this,3,new object[]{exp,cframe__,env,globals}));
		}
		/// <summary>
		/// Succeeds, returning cframe unchanged, exactly when CheckIsType fails, that is, when exp
		/// is not a VbUserType in env.
		/// </summary>
		public Flowable ValidateFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(CheckIsType(exp,cframe,env,globals)==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Succeeds only when exp is the empty list and adds no binding.
		/// </summary>
		public Flowable RequireNilOrFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Returns cframe when AMHelper.isType reports exp as a VbUserType in env, otherwise the
		/// empty stream.
		/// </summary>
		public Flowable CheckIsType(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(AMHelper.isType(Symbols.VbUserType,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Used by label 1 after the Dot pattern: exactly two arguments must remain, bound as
		/// EventName and NewEvent.
		/// </summary>
		public Flowable BindPairedArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp.Length()==2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventName,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewEvent,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of closureid 2's body: the value bound to NewEvent, returned as matched.
		/// </summary>
		public Flowable LookupSecondVariable(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.NewEvent);
		}
		/// <summary>
		/// Pattern for closureid 3: exactly two arguments, bound as CompName and Item.
		/// </summary>
		public Flowable BindLambdaArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length()==2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.CompName,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Item,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls IsEqual on (Item nil). When Item is not nil, DefineAndApply qualifies CompName by
		/// the item's type. Otherwise the key is CurrentModuleName, NameSeparator and CompName
		/// joined by StringAppend, passed to the renaming table's GetRenamedName together with
		/// CompName and the table's Field.
		/// </summary>
		public Flowable EvaluateGuardedBody(Environment env,Globals globals)
		{
			if(env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.Item).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()==Globals.FALSE)
			{
				return DefineAndApply(env,globals);
			}
			else return MUtils.the_sexecuting(Symbols.GetRenamedName,env.lookupVariable(Symbols.RenamingTable)).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(((Sexp)Literals.NameSeparator).crossCons(env.lookupVariable(Symbols.CompName).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.CompName).crossCons(MUtils.the_sexecuting(Symbols.Field,env.lookupVariable(Symbols.RenamingTable)).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
		}
		/// <summary>
		/// Defines ItemTypeCompleteName in env as GetCompleteName(GetTypeName(Item)) from the
		/// symbol table, and forceAllSolutions completes it before the next statement looks it up.
		/// The lookup then matches EvaluateGuardedBody's, with that complete name in place of the
		/// module name.
		/// </summary>
		public Flowable DefineAndApply(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ItemTypeCompleteName,MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetTypeName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Item).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			return MUtils.the_sexecuting(Symbols.GetRenamedName,env.lookupVariable(Symbols.RenamingTable)).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ItemTypeCompleteName).crossCons(((Sexp)Literals.NameSeparator).crossCons(env.lookupVariable(Symbols.CompName).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.CompName).crossCons(MUtils.the_sexecuting(Symbols.Field,env.lookupVariable(Symbols.RenamingTable)).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
		}
		/// <summary>
		/// Binds the first argument to Component before the second is checked. An empty list or a
		/// missing second argument fails, and the second argument must be a Dot functor expression.
		/// </summary>
		public Flowable ExpandBodyForms(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(Symbols.Component,exp.car));
			exp= exp.cdr;
			if((exp!=Compound.nil))
			{
				Flowable tmp = ProcessFunctorBody(exp.car,cframe,env,globals);
		    	return (tmp).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals})); 
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression counts as a match, is cast to Compound,
		/// and its cdr gives the Dot's arguments.
		/// </summary>
		public Flowable ProcessFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Dot))!=null)
			{
				return ProcessExpressionList(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first Dot argument must be an Id term that binds Item, and the remaining Dot
		/// arguments continue through label 0; an empty argument list fails.
		/// </summary>
		public Flowable ProcessExpressionList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				Flowable tmp = ProcessFunctorArgs(exp.car,cframe,env,globals);
				return (tmp).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals})); 
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one Dot argument may remain, so (Dot (Id a) (Id b) (Id c)) fails.
		/// </summary>
		public Flowable ProcessSingleExpression(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
			{
				return ProcessFunctorExpression(exp.car,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The last Dot argument must be an Id functor expression.
		/// </summary>
		public Flowable ProcessFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Id))!=null)
			{
				return MatchSingleAtom(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to Literals.KeywordId, and
		/// adds no binding.
		/// </summary>
		public Flowable MatchSingleAtom(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil)&&(exp.car.equalp(Literals.KeywordId)))
			{
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same Id check as ProcessFunctorExpression, but its single argument is bound as Item.
		/// </summary>
		public Flowable ProcessFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Id))!=null)
			{
				return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Item,exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closureid 1: calls RenameThisEventIfNecessary with (Component, IdRef applied to
		/// Item, EventName, NewEvent).
		/// </summary>
		public Flowable ApplyConsCall(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Item).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.NewEvent).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals);
		}
		/// <summary>
		/// Positional pattern for closureid 0: (Component Item EventName NewEvent); any other
		/// length fails.
		/// </summary>
		public Flowable BindFourArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length()==4))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Component,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Item,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.EventName,exp.car));
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewEvent,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines ComType first. When IsNull(Item) is false, GetTypeName is applied to
		/// DotRef(Item, IdRef(Component)); otherwise it is applied to IdRef(Component).
		/// forceAllSolutions completes the definition before later lookups read ComType.
		/// </summary>
		public Flowable DefineGuardedResult(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ComType,env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Item).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()==Globals.FALSE
				? MUtils.the_sexecuting(Symbols.GetTypeName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.DotRef).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Component).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals)
				: MUtils.the_sexecuting(Symbols.GetTypeName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Component).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			// notMapped is TRUE exactly when MappingExternalMap's head is FALSE.
			Flowable notMapped;
			if(env.lookupVariable(Symbols.MappingExternalMap).getHead()!=Globals.FALSE)
			{
				notMapped = Globals.FALSE;
			}
			else notMapped = Globals.TRUE;
			// A clash needs notMapped, IsActiveX(Component, Item) and EventNameExists(ComType,
			// EventName). Example: unmapped, ActiveX and the name exists, so the result is
			// EventName with Literals.EventSuffix appended; every other combination goes to
			// ResolveBranches.
			Flowable nameClash;
			if(notMapped.getHead()!=Globals.FALSE)
			{
				nameClash = env.lookupVariable(Symbols.IsActiveX).apply(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Item).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead()==Globals.FALSE
					? Globals.FALSE
					: env.lookupVariable(Symbols.EventNameExists).apply(env.lookupVariable(Symbols.ComType).crossCons(env.lookupVariable(Symbols.EventName).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
			}
			else nameClash = Globals.FALSE;
			if(nameClash.getHead()==Globals.FALSE)
			{
				return ResolveBranches(env,globals);
			}
			else return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)Literals.EventSuffix).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
		}
		/// <summary>
		/// If ComType matches (TypeRef k type) with k equal to Literals.TypeKeyword, the bound Type
		/// decides. User controls go to RenameThisEventIfNecessary, ActiveX exceptions keep
		/// NewEvent, and other types repeat the mapping and clash check against Type. Without that
		/// match, ComType is used: unless IsFromUser holds, an ActiveX exception keeps NewEvent,
		/// and every other case is renamed.
		/// </summary>
		public Flowable ResolveBranches(Environment env,Globals globals)
		{
			Sexp comType = env.lookupVariable(Symbols.ComType).getHead();
			Flowable tmp = null;
			Frame cframe = PairFrame.nil;
			if((tmp=ParseKeywordClause(comType,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				Flowable result;
				if(env.lookupVariable(Symbols.IsAUserControl).apply(env.lookupVariable(Symbols.Type).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=Globals.FALSE)
				{
					result = env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.NewEvent).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
				}
				else if(env.lookupVariable(Symbols.IsActiveXException).apply(env.lookupVariable(Symbols.CompleteTypeName).apply(MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=Globals.FALSE)
				{
					result = env.lookupVariable(Symbols.NewEvent);
				}
				else
				{
					Flowable notMapped;
					if(env.lookupVariable(Symbols.MappingExternalMap).getHead()!=Globals.FALSE)
					{
						notMapped = Globals.FALSE;
					}
					else notMapped = Globals.TRUE;
					Flowable nameClash = notMapped.getHead()==Globals.FALSE
						? Globals.FALSE
						: env.lookupVariable(Symbols.EventNameExists).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.EventName).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
					if(nameClash.getHead()==Globals.FALSE)
					{
						result = env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.NewEvent).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
					}
					else result = env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)Literals.EventSuffix).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
				}
				return result;
			}
			else
			{
				// Adjoins the empty frame so this branch also runs in an extended environment; no
				// binding is added.
				tmp = PairFrame.nil;
				env = env.adjoin((Frame)tmp.getHead());
				Flowable notFromUser;
				if(env.lookupVariable(Symbols.IsFromUser).apply(env.lookupVariable(Symbols.ComType).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=Globals.FALSE)
				{
					notFromUser = Globals.FALSE;
				}
				else notFromUser = Globals.TRUE;
				Flowable isException = notFromUser.getHead()==Globals.FALSE
					? Globals.FALSE
					: env.lookupVariable(Symbols.IsActiveXException).apply(env.lookupVariable(Symbols.CompleteTypeName).apply(MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.ComType).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
				if(isException.getHead()==Globals.FALSE)
				{
					return env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.ComType).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.NewEvent).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
				}
				else return env.lookupVariable(Symbols.NewEvent);
			}
		}
		/// <summary>
		/// Matches a TypeRef functor expression and passes its arguments to BindAfterKeyword.
		/// </summary>
		public Flowable ParseKeywordClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.TypeRef))!=null)
			{
				return BindAfterKeyword(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, the first equalp to Literals.TypeKeyword, and binds the
		/// second as Type.
		/// </summary>
		public Flowable BindAfterKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp.Length()==2))
			{
				if(!(exp.car.equalp(Literals.TypeKeyword)))
				{
					return KStream.theEmptyStream;
				}
				exp= exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Type,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}


		 #endregion
		/// <summary>
		/// Returns a closure with the same closureid over another environment; the constructor does
		/// not store globals, so passing null loses nothing.
		/// </summary>
		public override  ClosureAtom getcopy(Environment env)
		{
		 return new SpecialFormClosure(closureid,env,null); 
		}
		#endregion
	}
}

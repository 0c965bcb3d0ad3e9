/*
 * Implements a closure for a pattern-driven rule language. Its apply method, chosen by closureid,
 * either returns a constant or runs a web-class migration step that reads and writes variables in
 * an Environment and calls functions looked up there. The migration path runs
 * InitializeEnvironment, then EvaluateClauses, then RunStep. Hand-written matcher chains return
 * either the empty stream on failure or frames of bindings. Segment matchers try each start
 * position and chain the remaining positions through GenericPromise and GenericInternalFunction
 * objects, which re-enter this class through call with a numeric label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{
	#region Imports
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	#endregion
	/// <summary>
	/// Closure whose behaviour is chosen by closureid; copies made by getcopy keep the id but
	/// capture a new environment.
	/// </summary>
	[System.Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the body run by apply: 1 runs the migration step and 0 returns an empty string.
		/// Any other value leaves bindings and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		#region Constructors
		/// <summary>
		/// The globals argument is not stored; only the id and, through the base constructor, the
		/// environment are kept.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals) : base(env) { closureid=cid; }
		
		#endregion
		#region Methods
		
		/// <summary>
		/// Both bodies accept only an empty argument list and run in the captured environment
		/// adjoined with the head of PairFrame.nil. With any arguments, bindings becomes the empty
		/// stream and the fallback below decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				case 1:
					if(args == Compound.nil){
						bindings = PairFrame.nil;
						result = this.InitializeEnvironment(env.adjoin(((Frame)(bindings.getHead()))),globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil){
						bindings = PairFrame.nil;
						result = this.ConstantResult(env.adjoin(((Frame)(bindings.getHead()))),globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			// Reached only when arguments were given: the CallXOperator expression yields the
			// empty stream, a symbol expression is returned unchanged, and anything else is
			// rejected as outside the language.
			if(bindings == KStream.theEmptyStream){
				if(exp == WebClassKeywords.CallXOperator){
					result = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// globals is passed as null; the constructor ignores it, so the copy differs only in its
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}
		
		#region Quck translation of the closure calls.
		/// <summary>
		/// Continuation dispatcher: function and promise objects built in this class call back here
		/// with their label, their captured state, and arg as the value flowing through flatmap.
		/// Labels 7, 5 and 3 resume a segment search one position further along, starting again
		/// from the frame saved before that segment was bound. Labels 6, 4, 2 and 1 bind the rest
		/// of a list after its matched element. Label 8 runs a step for one clause, and label 0
		/// filters on a test result.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retstream = null;
			switch(label)
			{
				case 8: retstream = this.RunStep(((Environment)(state[0])).adjoin((Frame)(this.ExtractSegmentPair((Compound)arg, ((Environment)(state[0])), ((Globals)(state[1])))).getHead()), ((Globals)(state[1])));break;
				case 7: retstream = this.MatchSegmentSequence(((Compound)(state[0])).cdr, (Compound)state[1], (Frame)(state[2]), ((Environment)(state[3])), ((Globals)(state[4])));break;
				case 6: retstream = this.MatchTail((Compound)state[0], (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));break;
				case 5: retstream = this.MatchAtomSequence(((Compound)(state[0])).cdr, (Compound)state[1], (Frame)(state[2]), ((Environment)(state[3])), ((Globals)(state[4])));break;
				case 4: retstream = this.BindListTail((Compound)state[0], (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));break;
				case 3: retstream = this.MatchRestSequence(((Compound)(state[0])).cdr, (Compound)state[1], (Frame)(state[2]), ((Environment)(state[3])), ((Globals)(state[4])));break;
				case 2: retstream = this.MatchRemainingTail((Compound)state[0], (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));break;
				case 1: retstream = this.MatchFunctorTail((Compound)state[0], (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));break;
				// Passes the saved frame through when the test value is anything but FALSE, and
				// drops it otherwise.
				case 0: if(arg != Globals.FALSE) {retstream =((Flowable)(state[0]));} else {return KStream.theEmptyStream;};break;
			}
			return retstream;
		}
		#endregion
		#region Literal and CC-related methods
		/// <summary>
		/// Resets the per-class globals before a migration. The two segment-valued globals take the
		/// result of calling SegmentSymbol with no arguments, and the two table globals take fresh
		/// MakeHashEqual results. The migration and printing flags are set, the request flags are
		/// cleared, and WcNameInUrl is emptied. NewWebClassName is defined, not set, from
		/// TopLevelRenameIfNecessary applied to WbName. It must exist before EvaluateClauses
		/// because TestMatch and ApplyRewrite read it.
		/// </summary>
		public Flowable InitializeEnvironment(Environment env, Globals globals){
			env.setVariable(WebClassKeywords.WebClassPropertiesGlobal,env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.setVariable(WebClassKeywords.WcInitialization,env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.setVariable(WebClassKeywords.WebItemPropertiesGlobal,env.lookupVariable(WebClassKeywords.MakeHashEqual).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.setVariable(WebClassKeywords.DefinedUserEvents,env.lookupVariable(WebClassKeywords.MakeHashEqual).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.setVariable(WebClassKeywords.IsMigratingWebClass,Globals.TRUE).forceAllSolutions();
			env.setVariable(WebClassKeywords.ToPrintWebClass,Globals.TRUE).forceAllSolutions();
			env.setVariable(WebClassKeywords.HasBeginRequest,Globals.FALSE).forceAllSolutions();
			env.setVariable(WebClassKeywords.HasEndRequest,Globals.FALSE).forceAllSolutions();
			env.setVariable(WebClassKeywords.WcNameInUrl,WebClassKeys.EmptyString).forceAllSolutions();
			env.defineVariable(WebClassKeywords.NewWebClassName,env.lookupVariable(WebClassKeywords.TopLevelRenameIfNecessary).apply(env.lookupVariable(WebClassKeywords.WbName).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			return EvaluateClauses(env,globals);
		}
		/// <summary>
		/// Calls DivideWebClass with the contents of Elements and wraps its result as a one-element
		/// list, which is the shape ExtractSegmentPair needs. That element must be a segment of
		/// exactly four items, bound as Properties, Attributes, Declarations and Operation, or this
		/// throws with LetKey. A single solution runs RunStep directly. With several, each clause
		/// goes through label 8 in call, which extracts the four terms again for that clause.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals){
			Flowable clauses= env.lookupVariable(WebClassKeywords.DivideWebClass).apply(env.lookupVariable(WebClassKeywords.Elements).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil);
			Flowable bindings= this.ExtractSegmentPair((Compound)((Flowable)(clauses.getHead())), env, globals);
			if(KStream.theEmptyStream == bindings){
			throw new OutOfTheLanguageException(WebClassKeys.LetKey); }
			if(clauses.isSingletonStream()){
				return this.RunStep(env.adjoin(((Frame)(bindings.getHead()))),globals);
			}else{
				return clauses.flatmap(new GenericInternalFunction(this,8,env,globals));
			}
		}
		/// <summary>
		/// Runs the migration body for one clause: the name-collision test and optional rename,
		/// then WcNameInUrl, property registration, the global-variable entry, property processing
		/// and finally Result. The rename must come first because ResolveBinding falls back to
		/// NewWebClassName and Result is built from it.
		/// </summary>
		public Flowable RunStep(Environment env, Globals globals){
			Flowable result = null;
			// TestMatch yields TRUE when some web item carries a name equal to NewWebClassName,
			// and only then is ApplyRewrite run. A FALSE head yields TRUE as a value that does
			// nothing.
			Flowable matched= this.TestMatch(env,globals);
			((((Sexp)(matched.getHead()) == Globals.FALSE)?(Sexp)Globals.TRUE:this.ApplyRewrite(env,globals))).forceAllSolutions();
			// WcNameInUrl takes the name given in the class properties, or NewWebClassName when
			// none is given.
			env.setVariable(WebClassKeywords.WcNameInUrl,this.ResolveBinding(env,globals)).forceAllSolutions();
			// Calls PutPropCharac with PropertiesTableGlobal, a key joining CurrentModuleName,
			// DotSeparator and WebClassKey, and IsAVariable.
			env.lookupVariable(WebClassKeywords.PutPropCharac).apply(env.lookupVariable(WebClassKeywords.PropertiesTableGlobal).crossCons(env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.CurrentModuleName).crossCons(((Sexp)(WebClassKeys.DotSeparator)).crossCons(((Sexp)(WebClassKeys.WebClassKey)).crossCons(Compound.nil))),null,globals)
							.crossCons(env.lookupVariable(WebClassKeywords.IsAVariable).crossCons(Compound.nil))),null,globals).forceAllSolutions();
			Flowable executor= MUtils.the_sexecuting(WebClassKeywords.AddGlobalVar,env.lookupVariable(WebClassKeywords.SymbolTableGlobal));
			// The four arguments are WebClassKey, an AmpTypeDot of the AmpId forms for
			// TemplateList and LetList, SegmentSymbol applied to AmpPublic(), and TRUE.
			// TemplateList and LetList are static lists created on first use and reused by later
			// calls.
			Compound arguments= ((Sexp)(WebClassKeys.WebClassKey))
							.crossCons(env.lookupVariable(WebClassKeywords.AmpTypeDot).apply(((env.lookupVariable(WebClassKeywords.AmpId)).apply(((WebClassKeys.TemplateList!=null)?(Compound)WebClassKeys.TemplateList:((Compound)(WebClassKeys.TemplateList=new Compound(((Sexp)WebClassKeys.WebClassLibraryKey),(Compound)Compound.nil)))),null,globals))
								.crossCons((env.lookupVariable(WebClassKeywords.AmpId)).apply(((WebClassKeys.LetList!=null)?(Compound)WebClassKeys.LetList:((Compound)(WebClassKeys.LetList=new Compound(((Sexp)WebClassKeys.WebClassKey),(Compound)Compound.nil)))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.AmpPublic).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))));
			executor.apply(arguments,null,globals).forceAllSolutions();
			// Replaces the reset WebClassPropertiesGlobal with a segment of Properties followed by
			// Attributes before ProcessProperties is called.
			env.setVariable(WebClassKeywords.WebClassPropertiesGlobal,env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.Properties).crossAppend(env.lookupVariable(WebClassKeywords.Attributes).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
			env.lookupVariable(WebClassKeywords.ProcessProperties).apply(Compound.nil,null,globals).forceAllSolutions();
			// Result is defined from WebClassKeyword with the possibly renamed NewWebClassName,
			// followed by the ArrowRes result for Declarations. The migration flag is cleared only
			// after that, and Result is returned as looked up.
			env.defineVariable(WebClassKeywords.Result,env.lookupVariable(WebClassKeywords.WebClassKeyword).apply(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(env.lookupVariable(WebClassKeywords.ArrowRes).apply(env.lookupVariable(WebClassKeywords.Declarations).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
			env.setVariable(WebClassKeywords.IsMigratingWebClass,Globals.FALSE).forceAllSolutions();
			result = env.lookupVariable(WebClassKeywords.Result);
			return result;
		}
		/// <summary>
		/// Looks in Properties for an AmpVbProp form starting with NameInUrlKey and returns the
		/// name that follows it. For example, with items [p1, (AmpVbProp NameInUrlKey n r)],
		/// ExprOne is [p1], NameSymbol is n, SymbolF is [r], and n is returned. If Properties is
		/// not a segment or has no such form, BindExpression binds ElseKeyword and NewWebClassName
		/// is returned.
		/// </summary>
		public Flowable ResolveBinding(Environment env, Globals globals){
			Sexp properties= env.lookupVariable(WebClassKeywords.Properties).getHead();
			Flowable result = null;
			Frame cframe = (Frame)PairFrame.nil;
			// Only the first frame of the match stream is used.
			if(!(KStream.theEmptyStream == (result=this.MatchSegment((Sexp)properties, cframe, env, globals)))){
				env = env.adjoin(((Frame)(result.getHead())));
				return env.lookupVariable(WebClassKeywords.NameSymbol);
			}else{
				if(!(KStream.theEmptyStream == (result=this.BindExpression((Sexp)properties, PairFrame.nil, env, globals)))){
					env = env.adjoin(((Frame)(result.getHead())));
					return env.lookupVariable(WebClassKeywords.NewWebClassName);
				}else{
					throw new OutOfTheLanguageException(WebClassKeys.MatchCaseFlag);
				}
			}
		}
		/// <summary>
		/// Catch-all pattern that binds ElseKeyword to the whole expression without testing it.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
			 cframe = cframe.addBinding(new Binding(WebClassKeywords.ElseKeyword,(Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Fails with the empty stream unless the value is a segment; otherwise its item list is
		/// searched.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom){
				return this.MatchSegmentList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Positional search for ExprOne, where exp is the current start and iseg the segment
		/// start. ExprOne is bound to a segment from iseg up to exp, and setEnd widens that same
		/// object as the loop skips items, so the prefix ends where the tried element begins. At
		/// the first position that succeeds, its frames are interleaved with a label 7 promise that
		/// restarts from exp.cdr with startFrame. For example, items [a, b, m] with only m matching
		/// give ExprOne = [a, b].
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame startFrame  = cframe;
			Flowable ret_val= null;
			SegmentAtom segd= new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.ExprOne,(Flowable)segd));
			while(exp != Compound.nil){
				if(KStream.theEmptyStream !=  (ret_val=this.MatchFirstElement(exp, cframe, env, globals))){
					return ret_val.interleave(new GenericPromise(this,7,exp,iseg,startFrame,env,globals)); 
				}else{
					segd.setEnd(exp=exp.cdr); ;
				}
			}
			// Reached with exp at nil, where MatchFirstElement returns the empty stream.
			return this.MatchFirstElement(exp, cframe, env, globals);
		}
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				// Each frame from the element match goes through label 6, which binds ExprTwo to
				// the items after the element.
				return this.MatchElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.ExprTwo,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			// A null result means the element is not an AmpVbProp form. Otherwise the result is
			// used as a compound whose cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,WebClassKeywords.AmpVbProp)) != null){
				return this.MatchKeywordPrefix(((Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		/// <summary>
		/// Needs at least two arguments, the first equal by equalp to NameInUrlKey. The second is
		/// bound to NameSymbol and any remaining arguments to SymbolF.
		/// </summary>
		public Flowable MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil && (exp.car).equalp(WebClassKeys.NameInUrlKey)){
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			};
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(WebClassKeywords.NameSymbol,(Flowable)exp.car));
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			};
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolF,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Turns WebItemPropertiesGlobal into a segment through HashtableToSegment. Returns TRUE if
		/// some element matches the nested pattern ending in ApplyFunctorRule, and FALSE otherwise.
		/// Only whether the match stream is empty is checked, and its bindings are discarded.
		/// </summary>
		public Flowable TestMatch(Environment env, Globals globals){
			Sexp segment= env.lookupVariable(WebClassKeywords.HashtableToSegment).apply(env.lookupVariable(WebClassKeywords.WebItemPropertiesGlobal).crossCons(Compound.nil),null,globals).getHead();
			Flowable matchResult = null;
			Frame cframe = (Frame)PairFrame.nil;
			if(KStream.theEmptyStream !=  (matchResult=this.MatchAtomSegment((Sexp)segment, cframe, env, globals))){
				return Globals.TRUE;
			}else{
				cframe = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchAtomSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom){
				return this.MatchAtomSegmentList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		public Flowable MatchAtomSegmentList(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.MatchAtomSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same positional search as MatchSegmentSequence: WebItemPropsOne takes the skipped
		/// prefix, label 5 retries later positions, and label 4 binds WebItemPropsTwo to the items
		/// after the match.
		/// </summary>
		public Flowable MatchAtomSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame startFrame  = cframe;
			Flowable ret_val= null;
			SegmentAtom segd= new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItemPropsOne,(Flowable)segd));
			while(exp != Compound.nil){
				if(KStream.theEmptyStream !=  (ret_val=this.MatchListSequence(exp, cframe, env, globals))){
					return ret_val.interleave(new GenericPromise(this,5,exp,iseg,startFrame,env,globals)); 
				}else{
					segd.setEnd(exp=exp.cdr); ;
				}
			}
			return this.MatchListSequence(exp, cframe, env, globals);
		}
		public Flowable MatchListSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				return this.MatchListAtom(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindListTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.BindListSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItemPropsTwo,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// An element matches only if it is a ListAtom whose expanded contents have a first item,
		/// bound to WbItem, and at least one more.
		/// </summary>
		public Flowable MatchListAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is ListAtom){
				return this.MatchListContents(((ListAtom)(exp)).getExpandedListContent(), cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		public Flowable MatchListContents(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(WebClassKeywords.WbItem,(Flowable)exp.car));
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			};
			if(exp != Compound.nil){
				// The rest of the list goes through withEndingAtomToKons and must then be a
				// segment for the match to continue.
				return this.MatchListRest(exp.withEndingAtomToKons(), cframe, env, globals);
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListRest(Sexp exp, Frame cframe, Environment env, Globals globals){
			return this.MatchRestSegment(exp, cframe, env, globals);
		}
		public Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom){
				return this.MatchRestSegmentList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		public Flowable MatchRestSegmentList(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.MatchRestSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Third positional search: PropsOne takes the skipped prefix, label 3 retries later
		/// positions, and label 2 binds PropsTwo to what follows the matched Epair form.
		/// </summary>
		public Flowable MatchRestSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame startFrame  = cframe;
			Flowable ret_val= null;
			SegmentAtom segd= new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.PropsOne,(Flowable)segd));
			while(exp != Compound.nil){
				if(KStream.theEmptyStream !=  (ret_val=this.MatchRemaining(exp, cframe, env, globals))){
					return ret_val.interleave(new GenericPromise(this,3,exp,iseg,startFrame,env,globals)); 
				}else{
					segd.setEnd(exp=exp.cdr); ;
				}
			}
			return this.MatchRemaining(exp, cframe, env, globals);
		}
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				return this.MatchFunctorPrefix(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRemainingTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.PropsTwo,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Matches only forms headed by Epair; the helper's result is read as in MatchElement.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,WebClassKeywords.Epair)) != null){
				return this.MatchFunctorArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}else{
				return KStream.theEmptyStream; 
			}
		}
		/// <summary>
		/// The first argument must equal NameKey. The second is bound to WbItemName and tested by
		/// MatchResultFlow, and any remaining arguments go to SymbolS through label 1.
		/// </summary>
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil && (exp.car).equalp(WebClassKeys.NameKey)){
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			};
			if(exp != Compound.nil){
				return this.MatchResultFlow(((Flowable)(BindMatchInput(exp.car,cframe,env,globals))),env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return this.BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolS,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Filters a candidate frame. Empty input stays empty; otherwise ApplyFunctorRule runs in
		/// the environment adjoined with that frame. An empty result drops the frame, and a single
		/// result keeps it unless that result is FALSE. Several results each pass through label 0,
		/// which yields the frame once for every result other than FALSE.
		/// </summary>
		public Flowable MatchResultFlow(Flowable matchresult, Environment env, Globals globals){
			Flowable erg;
			if(matchresult == KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}else{
				erg=null;
				erg = this.ApplyFunctorRule(env.adjoin(((Frame)(matchresult))),globals);
				if(erg == KStream.theEmptyStream){
					erg = KStream.theEmptyStream;
				}else{
					if(erg.isSingletonStream()){
						if(erg != Globals.FALSE){
							erg = matchresult;
						}else{
							erg = KStream.theEmptyStream;
						}
					}else{
						erg = erg.flatmap(new GenericInternalFunction(this,0, matchresult));
					}
				} 
				return erg;
			}
		}
		/// <summary>
		/// Compares the bound WbItemName with NewWebClassName through the environment's EqualP
		/// function; this is the condition that lets TestMatch succeed.
		/// </summary>
		public Flowable ApplyFunctorRule(Environment env, Globals globals){
			return env.lookupVariable(WebClassKeywords.EqualP).apply(env.lookupVariable(WebClassKeywords.WbItemName).crossCons(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(Compound.nil)),null,globals);
		}
		public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(WebClassKeywords.WbItemName,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Appends RenamedSuffix to NewWebClassName, then records two entries under
		/// CurrentModuleName. The type map gets StandardTypeOptions of the new name,
		/// PpinfoConstructor, and the name qualified with ProjectNameGlobal and DotSeparator. The
		/// field map gets StandardFieldOptions, PpinfoStandardFieldOptions and the new name. Both
		/// records use the name after the append.
		/// </summary>
		public Flowable ApplyRewrite(Environment env, Globals globals){
			env.setVariable(WebClassKeywords.NewWebClassName,env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(((Sexp)(WebClassKeys.RenamedSuffix)).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			env.lookupVariable(WebClassKeywords.PpinfoPutTypeMap).apply(env.lookupVariable(WebClassKeywords.CurrentModuleName).crossCons(env.lookupVariable(WebClassKeywords.StandardTypeOptions).apply(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(WebClassKeywords.PpinfoConstructor).crossCons(env.lookupVariable(WebClassKeywords.StringAppend).apply(env.lookupVariable(WebClassKeywords.ProjectNameGlobal).crossCons(((Sexp)(WebClassKeys.DotSeparator)).crossCons(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)))),null,globals).forceAllSolutions();
			return env.lookupVariable(WebClassKeywords.PpinfoPutMap).apply(env.lookupVariable(WebClassKeywords.CurrentModuleName).crossCons(env.lookupVariable(WebClassKeywords.StandardFieldOptions).apply(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(Compound.nil),null,globals)
										.crossCons(env.lookupVariable(WebClassKeywords.PpinfoStandardFieldOptions).crossCons(env.lookupVariable(WebClassKeywords.NewWebClassName).crossCons(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element that is a segment; any other shape gives
		/// the empty stream. Binding starts from PairFrame.nil.
		/// </summary>
		public Flowable ExtractSegmentPair(Compound exp, Environment env, Globals globals){
			Frame bd = (Frame)PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				if(exp.car is SegmentAtom){
					Flowable tmpseg= this.BindFourTerms(((SegmentAtom)(exp.car)).segmentValue(),bd,env,globals);
					if(tmpseg == KStream.theEmptyStream){
						return KStream.theEmptyStream;
					}
					bd = ((Frame)(tmpseg));
				}else{
					return KStream.theEmptyStream;
				}
				return bd;
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFourTerms(Compound exp, Frame cframe, Environment env, Globals globals){
			// Binds the four items in order to Properties, Attributes, Declarations and Operation.
			// Any other length fails; for example, three items give the empty stream.
			if(exp.Length() == 4){
				cframe = cframe.addBinding(new Binding(WebClassKeywords.Properties,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WebClassKeywords.Attributes,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WebClassKeywords.Declarations,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WebClassKeywords.Operation,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0; the environment is not consulted.
		/// </summary>
		public Flowable ConstantResult(Environment env, Globals globals){
			return WebClassKeys.EmptyString;
		}
		#endregion
		
		#endregion
	}
}

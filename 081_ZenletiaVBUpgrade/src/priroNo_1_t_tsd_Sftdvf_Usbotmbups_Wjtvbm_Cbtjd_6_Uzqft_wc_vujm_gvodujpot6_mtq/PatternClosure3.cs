/*
 * Provides a rewrite closure whose behaviour is chosen by closureid. Ids 3 and 2 match a call with
 * two arguments. The second argument is either a DefMarker form or a SeqMarker body holding an
 * AssignOp form, and the call is rebuilt as a PerformReplacementDeclToAssignment term. Ids 1 and 0
 * match two arguments or one and return the last argument unchanged. apply runs the matcher for
 * the id, adjoins a matched frame to the closure environment, and builds its result from variables
 * looked up there. When exp is CallXOperator, ids 3 and 2 instead expand every match by routing
 * each frame back through call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
	[System.Serializable]
	public class PatternClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Callback used by the GenericInternalFunction objects created in apply. Label 1 comes
		/// from closureid 3 and label 0 from closureid 2. The head of arg is one matched frame, and
		/// state[0] is the Globals captured when the callback was built. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retResult=null;
			switch(label) {
				case 1:
				// The adjoined environment is written to the static field
				// InternalFunction.addjoinresult and read straight back. Every call therefore
				// overwrites whatever an earlier call left there, and the value is only valid
				// until the next call.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retResult=this.BuildSingleExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 0:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retResult=this.BuildSegmentExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return retResult;
		}
		/// <summary>
		/// Selects the branch taken in apply. Only 0 to 3 are handled; any other value leaves
		/// matchres null, so apply returns null instead of falling back or throwing.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only env reaches the base class; the globals argument is not kept, which is why getcopy
		/// can pass null for it.
		/// </summary>
		public PatternClosure3(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid=cid;
		}
		
		/// <summary>
		/// Match failure is signalled by the identity of KStream.theEmptyStream, so matchers must
		/// return that exact instance rather than some other empty stream. When a match succeeds
		/// without CallXOperator, only the head frame of the match stream is adjoined, so only the
		/// first match is expanded.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sres=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchres=null;
			switch(this.closureid) {
				case 3:
				matchres=this.MatchSingleArgument(args,this.env,globals);
				if(matchres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if(exp!=SymbolCatalog.CallXOperator) {
						sres=this.BuildSingleExpansion((this.env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
					}
					else {
						// With CallXOperator, each frame in the match stream is passed to call
						// with label 1, which adjoins it and runs BuildSingleExpansion. The
						// results of every match are then joined by flatmap.
						sres=matchres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{globals}));
					}
				}
				break;
				case 2:
				matchres=this.MatchRestArgument(args,this.env,globals);
				if(matchres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if(exp!=SymbolCatalog.CallXOperator) {
						sres=this.BuildSegmentExpansion((this.env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
					}
					else {
						// Same as the closureid 3 branch, but label 0 routes each matched frame to
						// BuildSegmentExpansion.
						sres=matchres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{globals}));
					}
				}
				break;
				case 1:
				matchres=this.MatchPairArguments(args,this.env,globals);
				if(matchres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Ids 1 and 0 ignore the CallXOperator distinction and always use the head
					// frame. Their result is simply the value bound during matching.
					sres=this.LookupSecondBinding((this.env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
				case 0:
				matchres=this.MatchOneArgument(args,this.env,globals);
				if(matchres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					sres=this.LookupFirstBinding((this.env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchres.getHead()),globals);
				}
				break;
			}
			// Fallback after a failed match. If exp is CallXOperator, the result is the empty
			// stream. If exp is a SymbolAtom, exp is returned unchanged. Anything else raises
			// OutOfTheLanguageException. For example, failing args with exp being a symbol foo
			// yields foo.
			if(matchres==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if(exp==SymbolCatalog.CallXOperator) {
					sres=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						sres=exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return sres;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment, so it takes the same
		/// branch in apply against different variables.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.PatternClosure3(closureid,env,null);
		}
		[System.Serializable]
		public class TripleBodyMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
			public TripleBodyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				(this).env=e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// A null from wfeFunctorCheckExpression means exp failed the DefMarker check.
				// Otherwise the returned expression is cast to Compound, and its cdr (the operands
				// after the head) is bound.
				if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DefMarker))!=null) {
					return this.BindThreeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Operands are bound in order. For example, operands (x T 5) give VariableName=x,
				// VariableType=T and VariableInitializationValue=5. Two or four operands give
				// theEmptyStream. On success the extended frame itself is returned as the result.
				if(exp.Length()==3) {
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableInitializationValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;
					return cframe;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return this.MatchForm(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// Binds the first argument to NewLeft in a fresh frame. It then matches the second
		/// argument with TripleBodyMatcher, so each resulting frame carries NewLeft plus the three
		/// DefMarker operand bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewLeft,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly two arguments are required. After the first is consumed, an empty rest (one
			// argument) or a rest longer than one element (three or more) both fail.
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				// MatchSchArgs applies a one-entry matcher list holding a TripleBodyMatcher to the
				// second argument, starting from the NewLeft frame. Each frame it yields is then
				// passed through SchMatcherInternalFunction, keyed on SymbolCatalog.Sch, with a
				// second matcher list of the same shape and the same argument.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.PatternClosure3.TripleBodyMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.PatternClosure3.TripleBodyMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),exp.car,env));
			}
		}
		/// <summary>
		/// Builds PerformReplacementDeclToAssignment(NewLeft, PowerOp(Sch,
		/// AssignOp(DotMarker(IdMarker(NewLeft), IdMarker(VariableName)),
		/// VariableInitializationValue))). Each operand list is made with crossCons ending in
		/// Compound.nil. Every one of these variables must be resolvable in env, or the lookup
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.PerformReplacementDeclToAssignment).apply(env.lookupVariable(SymbolCatalog.NewLeft).crossCons(env.lookupVariable(SymbolCatalog.PowerOp).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.AssignOp).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.NewLeft).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.VariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.VariableInitializationValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		[System.Serializable]
		public class SegmentMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
			public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
				(this).env=e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Accepts only expressions that pass the SeqMarker functor check; the operands
				// after the head become the sequence that is searched.
				if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SeqMarker))!=null) {
					return this.MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Starts the search with the segment start and the current position both at the
				// head of the body.
				return this.InterleaveSegments(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Scans from exp for the first element matching MatchElementForm. S1 is bound to a
			/// segment running from iseg up to that element, and MatchSequence binds the rest. For
			/// example, in the body (a b (AssignOp (IdMarker n) v) c), a and b fail, the third
			/// element matches, S1 spans a b, and the frame gains VariableName=n,
			/// VariableInitializationValue=v and S2 covering (c). Later positions are only tried
			/// when the stream is forced past this result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The unextended frame is kept so a retry binds S1 afresh instead of stacking a
				// second S1 binding on top of this one.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe=cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable curres=null;
				// The frame holds this same SegmentAtom object, so later setEnd calls change the
				// S1 seen through it. It is only moved while no match has been returned, so frames
				// already produced keep their own end, and each retry creates a new atom.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sg));
				for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;) {
					if((curres=this.MatchSequence(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Returns the current matches interleaved with a promise (label 2). When
						// forced, the promise calls InterleaveSegments again one element past exp,
						// with the same iseg and the saved frame.
						return curres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2,new object[]{exp,iseg,saveframe,env,globals}));
					}
					else {
						exp=exp.cdr;
						// Extends S1 over the element that just failed to match.
						sg.setEnd(exp);
					}
				}
				// exp is nil here, so MatchSequence returns theEmptyStream. Running out of
				// elements means no further match.
				return this.MatchSequence(exp,cframe,env,globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// Matches the current element and then, through call label 1, binds everything
					// after it as S2 in each resulting frame. An empty sequence gives
					// theEmptyStream.
					return this.MatchElementForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{exp.cdr,env,globals}));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return this.BindSegmentVariable(exp,exp,cframe,env,globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// S2 becomes a segment from exp to the end of the list; nil as the end marks an
				// open tail. The new frame is the single result.
				return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The element must pass the AssignOp functor check; its operands are then matched
				// by MatchElementTail.
				if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AssignOp))!=null) {
					return this.MatchElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					// The first operand must match MatchItemForm. Each frame produced is then
					// passed, through call label 0, to BindSingleItem along with the remaining
					// operands.
					return this.MatchItemForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{exp.cdr,env,globals}));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Exactly one operand must remain after the IdMarker form; it becomes
				// VariableInitializationValue. No remaining operand, or more than one, gives
				// theEmptyStream.
				if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableInitializationValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					return cframe;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The operand must pass the IdMarker functor check.
				if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdMarker))!=null) {
					return this.BindHeadItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The IdMarker form must carry exactly one operand, which is bound to
				// VariableName.
				if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VariableName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					return cframe;
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Resumes the continuations this matcher created. Label 2 resumes the segment search
			/// from state, where state[0] is the position of the element that matched. Labels 1 and
			/// 0 take the frame to extend from arg, the remaining list from state[0], and env and
			/// globals from state[1] and state[2].
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retres=null;
				switch(label) {
					case 2:
					// Taking cdr of the stored position moves the search one element past the
					// element that already produced a match.
					retres=this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
					case 1:
					retres=this.BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					case 0:
					retres=this.BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				return retres;
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return this.MatchSegmentForm(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// Same shape as MatchSingleArgument, but the second argument is matched with
		/// SegmentMatcher. Resulting frames therefore also carry S1 and S2 around the matched
		/// assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewLeft,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.PatternClosure3.SegmentMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.PatternClosure3.SegmentMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),exp.car,env));
			}
		}
		/// <summary>
		/// Builds PerformReplacementDeclToAssignment(NewLeft, PowerOp(Sch, SeqMarker(...))). The
		/// sequence is the S1 items, then AssignOp(DotMarker(IdMarker(NewLeft),
		/// IdMarker(VariableName)), VariableInitializationValue), then the S2 items. crossAppend
		/// splices the segment items in rather than nesting them as one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.PerformReplacementDeclToAssignment).apply(env.lookupVariable(SymbolCatalog.NewLeft).crossCons(env.lookupVariable(SymbolCatalog.PowerOp).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.AssignOp).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.NewLeft).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.VariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.VariableInitializationValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Requires exactly two arguments, binding them in order to NewLeft and TypedeclInit. The
		/// frame is returned as the single result. Any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewLeft,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypedeclInit,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returns the second argument bound by MatchPairArguments, so closureid 1 hands that
			// argument back unchanged.
			return env.lookupVariable(SymbolCatalog.TypedeclInit);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly one argument. An empty list, or a second element, gives
			// theEmptyStream.
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Statements,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returns the sole argument bound by MatchOneArgument, so closureid 0 hands it back
			// unchanged.
			return env.lookupVariable(SymbolCatalog.Statements);
		}
	}
}

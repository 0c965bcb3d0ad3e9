namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
	///<summary>
	///This file contains the closure classes for functions: 0,1,2,3,4
	///</summary>

	using ImpRSObjects = Zenletia.Kablok.Runtime.parser.sexpressions;
	using ImpRSbetaPatch = Zenletia.Kablok.Runtime.matcher;

  
	/// <summary>
	/// Serializable closure atom; the environment it was built with is held by ClosureAtom and is
	/// the base onto which every body method's match frame is adjoined. The same instance is also
	/// the continuation target: each GenericInternalFunction or GenericPromise created here
	/// receives this, a label and a state array, and call later runs the step that label names, so
	/// labels and state layouts must stay in step with the switch in call.
	/// </summary>
	[System.Serializable]
	public class StackFlow : ImpRSObjects.atoms.ClosureAtom {
		/// <summary>
		/// Result of rule 3: a new closure with id 4 over the given environment, so applying rule 3
		/// to an empty argument list yields the wrapper rule as a value. globals is only forwarded
		/// to the constructor, which does not keep it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateCoreClosure
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return new StackFlow(4, env,globals);
			}
	
		/// <summary>
		/// Entry matcher for rule 4. Matching starts from the empty PairFrame.nil, so every binding
		/// the rule body later reads comes from this one argument. The result is either
		/// theEmptyStream or a stream of frames, one per way the sub's name can be split.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperArgs
		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Negated guard: the match proceeds only when exp is non-nil and its cdr is nil, i.e.
			// exactly one argument. For example (x) passes, while () and (x y) both give
			// theEmptyStream. The same guard appears in the other entry matchers and
			// single-element list checks below.
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchWrapperSubDecl(exp.car,res,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches the single argument as a sub declaration and then, for each frame the structural
		/// match produces, binds SubDecl to the whole original term through continuation 15, which
		/// runs BindSubDecl. Because the binding is added by flatmap after the parts matched, a sub
		/// that fails anywhere in its parts never gets a SubDecl binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperSubDecl
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				tmpconn=MatchWrapperSubDeclFunctor(exp,cframe,env,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
				return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{exp,env,globals}));
			}
	
		/// <summary>
		/// Runs as continuation 15: arg is a frame produced by the parts match, and the whole
		/// declaration term saved in state is bound as SubDecl. The value addBinding returns
		/// replaces cframe and is returned directly, a Frame serving as a one-solution stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDecl
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubDecl,exp));return cframe;
		}
	
		/// <summary>
		/// A null result from wfeFunctorCheckExpression ends the match with theEmptyStream;
		/// otherwise exp is reassigned to the checked compound, whose cdr is the list of
		/// declaration parts in order (modifiers, type, name and the rest).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperSubDeclFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDeclSymbol)))) {
				return MatchWrapperSubDeclParts(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Consumes the parts one at a time: Modifiers, then TypeName, then the function name, each
		/// step returning theEmptyStream if the list has already run out. The name split can give
		/// several frames, so the remainder exp.cdr is saved in continuation 14, which needs
		/// exactly three more parts. Example: parts (m t "A_Click" a i b) bind Modifiers=m and
		/// TypeName=t, then split the name into CompName "A" and EventName "Click", then bind
		/// Args=a, Imps=i and Body=b.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperSubDeclParts
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers,exp.car));exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=BindFunctionName(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
				// Each frame from the name split is extended by continuation 14 with the three
				// trailing parts; a failed split gives no frames, so the trailing parts are never
				// examined.
				return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs as continuation 14: the leftover parts must number exactly three and are bound in
		/// order as Args, Imps and Body. A sub with a fourth trailing part, such as the HandlesName
		/// part the other rules accept, does not match rule 4.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWrapperArgsImpsBody
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.Length()==3)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body,exp.car));exp=exp.cdr;return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds FunctionName to the raw name atom first, then continuation 13 runs the string
		/// match on the same atom against the extended frame. If the atom is not a StringAtom the
		/// flatmap yields nothing, so a frame carrying FunctionName never escapes without a
		/// successful split.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctionName
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
			// cframe is a Frame, which is itself a Flowable, so the extended frame is fed to
			// flatmap as a one-solution stream.
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionName,exp));tmpconn=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
			return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp,env,globals}));
		}
	
		/// <summary>
		/// Target of continuation 13; it only forwards to the string check so the continuation has
		/// a fixed entry point.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctionNameValue
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchFunctionNameString(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Accepts only a StringAtom and rescans it as a character list with toCharList, so the
		/// name can be split character by character; any other atom type gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctionNameString
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.StringAtom)) {
				return MatchFunctionNameChars(((ImpRSObjects.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Starts the split with the segment start and the scan position both at the first
		/// character, so CompName begins empty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctionNameChars
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return FindWrapperCompName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Searches for the position where CompName ends. strSegment starts empty (iseg to iseg)
		/// and is bound as CompName before the loop; each miss advances exp and calls setEnd, so
		/// the segment grows one character per step. At the first position where the underscore and
		/// event-name match succeeds, those frames are returned interleaved with promise 12, which
		/// restarts the search from the next character using state_1, the frame without CompName.
		/// Example: for "a_b_c" the split at index 1 fails because the event part contains an
		/// underscore, the split at index 3 gives CompName "a_b" and EventName "c", and the promise
		/// finds nothing more.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindWrapperCompName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// state_1 keeps the incoming frame so a restarted search can bind a fresh CompName
			// instead of stacking a second binding on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes=null;
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if (!((cframes=MatchWrapperUnderscore(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=cframes;
					// The restart must build a new SegmentAtom: setEnd mutates this one, and it is
					// already bound inside the frames just returned, so continuing the loop in
					// place would change their CompName.
					return nxtconn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,12,new object[]{exp,iseg,state_1,env,globals}));
				}exp=exp.cdr;strSegment.setEnd(exp);
			}
			// At the end of the list the underscore check receives nil and fails, so a name
			// without any underscore yields theEmptyStream.
			return MatchWrapperUnderscore(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Succeeds only when the current character equals CachedConstants.CharAtomUnderscore; it
		/// steps past that character and starts EventName there, with the new segment's start and
		/// scan position both at the following character.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperUnderscore
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Negated guard: nil or a non-underscore character fails. At "_Click" it moves past
			// the underscore, so EventName starts at 'C'.
			if (!((exp==ImpRSObjects.compounds.Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))) {
				exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return MatchWrapperEventName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Binds EventName to a segment that starts at iseg and grows as characters are accepted.
		/// Every character must differ from the underscore; the check runs against state_2, the
		/// frame without EventName, while the frame returned on success is cframe, which has the
		/// binding. Reaching nil succeeds via MatchWrapperEnd, while meeting an underscore calls
		/// MatchWrapperEnd with a non-nil exp, which fails. So "Click" passes, "Cl_ck" fails, and
		/// an empty rest (a name ending in the underscore) passes with an empty EventName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperEventName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable state_0=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_2=cframe;
			// The segment starts empty at iseg; setEnd after each accepted character extends it,
			// so once "Click" is consumed it spans all five characters.
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if ((state_0=MatchWrapperNonUnderscore(exp.car,state_2,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// A rejected character ends this attempt instead of skipping it, because
					// EventName must cover every remaining character; the caller's scan then moves
					// on to the next underscore.
					return MatchWrapperEnd(exp,cframe,env,globals);
				}
				exp=exp.cdr;
				// A single frame is unwrapped and the loop continues in place; several frames are
				// each resumed by continuation 11 from the next character, where this method runs
				// again and binds EventName to a new segment from iseg to that position.
				if ((state_0.isSingletonStream())) {
					state_2=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state_0.getHead();
				} else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=state_0;
					return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{exp,iseg,env,globals}));
				}strSegment.setEnd(exp);
			}
			return MatchWrapperEnd(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Inverts MatchWrapperUnderscoreChar: an underscore gives theEmptyStream, and any other
		/// character returns the frame unchanged, so the check adds no bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperNonUnderscore
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((MatchWrapperUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return cframe;
		}
	
		/// <summary>
		/// Succeeds only at the end of the character list, returning the frame as its only
		/// solution; any leftover characters give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperEnd
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp==ImpRSObjects.compounds.Compound.nil)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Compares one atom with the cached underscore character using equalp, returning the frame
		/// on a match and theEmptyStream otherwise.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapperUnderscoreChar
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp.equalp(CachedConstants.CharAtomUnderscore)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return cframe;
		}
	
		/// <summary>
		/// Body of rule 4, run in an environment with the match frame adjoined. It computes
		/// ObjectName from CompName, replaces it with CurrentModuleName when IsEqualValue does not
		/// answer FALSE against FormName, and runs HandleControlArray when IsControlArrayCheck does
		/// not answer FALSE; each step is forced with forceAllSolutions so its effect is in place
		/// before the next lookup. It returns a sequence of the original sub rebuilt from its bound
		/// parts followed by a new sub that calls it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapperBody
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// ObjectName is created with defineVariable here, so the later setVariable and the
				// lookup in handlerName both find it in this environment.
				env.defineVariable(Symbols.ObjectName,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
				(env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.ObjectName).crossCons(((ImpRSObjects.Sexp)CachedConstants.FormName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(Symbols.ObjectName,env.lookupVariable(Symbols.CurrentModuleName))).forceAllSolutions();
				(env.lookupVariable(Symbols.IsControlArrayCheck).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : HandleControlArray(env,globals)).forceAllSolutions();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqSymbol=env.lookupVariable(Symbols.SeqSymbol);
				// originalSub rebuilds the matched sub from its six bound parts in the order they
				// were matched, and it is built only after the ObjectName and control-array steps
				// have run.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalSub=env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.FunctionName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(ImpRSObjects.compounds.Compound.nil)))))),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subDeclSymbol=env.lookupVariable(Symbols.VbSubDeclSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable publicModifiers=env.lookupVariable(Symbols.PublicModifiers).apply(ImpRSObjects.compounds.Compound.nil,null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidType=env.lookupVariable(Symbols.VoidSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals);
				// handlerName is ObjectName with CachedConstants.ValidatingUnderscoreName appended
				// by StringAppend, so its prefix depends on whether ObjectName was replaced by
				// CurrentModuleName above.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerName=env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ObjectName).crossCons(((ImpRSObjects.Sexp)CachedConstants.ValidatingUnderscoreName).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				// The sender parameter is a VbArgSymbol term of flag, constructed type and name;
				// this rule passes Globals.TRUE as the flag, whereas the parameter lists built by
				// the other rules pass Globals.FALSE. CompoundSlot062 and the other CompoundSlot
				// fields are built on first use with ?? and reused afterward.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderArg=env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062 ?? (CachedConstants.CompoundSlot062=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ObjectTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventSenderName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				// handlerArgs is a Segment of two parameters: the sender and an event-args
				// parameter whose type is built from ComponentModelCancelEventArgsTypeName and
				// whose name is EventArgsVarName.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerArgs=env.lookupVariable(Symbols.Segment).apply(senderArg.crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot081 ?? (CachedConstants.CompoundSlot081=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventArgsVarName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				// The new sub's Imps part is an empty Segment.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyImps=env.lookupVariable(Symbols.Segment).apply(ImpRSObjects.compounds.Compound.nil,null,globals);
				// cancelDecl defines a Boolean local named CancelName initialised to
				// Globals.FALSE; cancelId, a one-element compound of the same name, is shared by
				// the call and the test below.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelDecl=env.lookupVariable(Symbols.DefSymbol).apply(((ImpRSObjects.Sexp)CachedConstants.CancelName).crossCons(env.lookupVariable(Symbols.BooleanSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				ImpRSObjects.compounds.Compound cancelId=CachedConstants.CompoundSlot054 ?? (CachedConstants.CompoundSlot054=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.CancelName,ImpRSObjects.compounds.Compound.nil));
				// callHandler calls the matched sub by its FunctionName with the cancel local as
				// its only argument.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callHandler=env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.FunctionName).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(cancelId,null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				// throwCancel throws a new instance built by ConstructorSymbol from
				// ExceptionCtorText, passed through NewSymbol and ExceptionInstance.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable throwCancel=env.lookupVariable(Symbols.ThrowSymbol).apply(env.lookupVariable(Symbols.ExceptionInstance).apply(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot053 ?? (CachedConstants.CompoundSlot053=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ExceptionCtorText,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals);
				// cancelCheck tests the cancel local after the call: a true value leads to
				// throwCancel, a false one to a NopSymbol term.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cancelCheck=env.lookupVariable(Symbols.IfSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(cancelId,null,globals).crossCons(throwCancel.crossCons(env.lookupVariable(Symbols.NopSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				// Final shape: Seq(originalSub, SubDecl(publicModifiers, voidType, handlerName,
				// handlerArgs, emptyImps, Seq(cancelDecl, callHandler, cancelCheck))). The same
				// seqSymbol value builds both the outer pair and the new sub's body.
				return seqSymbol.apply(originalSub.crossCons(subDeclSymbol.apply(publicModifiers.crossCons(voidType.crossCons(handlerName.crossCons(handlerArgs.crossCons(emptyImps.crossCons(seqSymbol.apply(cancelDecl.crossCons(callHandler.crossCons(cancelCheck.crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)))))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
			}
	
		/// <summary>
		/// Applies RemoveIndexArgument to Args and matches the first solution against an EPair term
		/// of exactly two parts, bound as IndexNameText and NewArgs in a fresh frame. On success
		/// the frame is adjoined and ApplyControlArrayIndex performs the updates; on failure the
		/// method returns nil and nothing is changed.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandleControlArray
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes only the first solution of RemoveIndexArgument, so any further
			// solutions are ignored.
			ImpRSObjects.Sexp lvar2=env.lookupVariable(Symbols.RemoveIndexArgument).apply(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1032=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((tmpconn=MatchIndexPair(lvar2,cframe1032,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				
				// env is a parameter, so the adjoined environment is seen only by this call and
				// ApplyControlArrayIndex, not by WrapperBody's own env variable.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
				return ApplyControlArrayIndex(env,globals);
			} else {
				tmpconn=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			}return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	
		/// <summary>
		/// Sets Args to NewArgs, defines CompNameRen as the RenameThisComponentIfNecessary result
		/// for the component name string and nil, and sets Code to ChangeArrayIndex applied to
		/// IndexNameText, CompNameRen, the Body as a sequence and EventSenderName. CompNameRen has
		/// to be defined before the Code expression looks it up, which is why the statements run in
		/// this order.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyControlArrayIndex
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				env.setVariable(Symbols.Args,env.lookupVariable(Symbols.NewArgs)).forceAllSolutions();
				(env.defineVariable(Symbols.CompNameRen,env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
				return env.setVariable(Symbols.Code,env.lookupVariable(Symbols.ChangeArrayIndex).apply(env.lookupVariable(Symbols.IndexNameText).crossCons(env.lookupVariable(Symbols.CompNameRen).crossCons(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventSenderName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals));
			}
	
		/// <summary>
		/// Accepts only a term headed by EPair and hands its argument list to BindIndexPair;
		/// anything else gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexPair
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EPair)))) {
				return BindIndexPair(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Requires exactly two elements: the first is bound as IndexNameText and the second as
		/// NewArgs. A pair of any other length gives theEmptyStream, and HandleControlArray then
		/// returns nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIndexPair
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==2)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IndexNameText,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgs,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Entry matcher for rule 2, with the same one-argument guard as MatchWrapperArgs; the
		/// single element goes to the sub-declaration check with an empty frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventArgs
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchItemEventSubDecl(exp.car,res,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Same VbSubDeclSymbol functor check as rule 4, followed by the item-event part matcher.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventSubDecl
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDeclSymbol)))) {
				return MatchItemEventSubDeclParts(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds Modifiers and TypeName, then splits the method name through
		/// BindItemEventMethodName; continuation 9 takes the remaining parts. Unlike rule 4, four
		/// trailing parts are required here, the last one bound as HandlesName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventSubDeclParts
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers,exp.car));exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}condial=exp==ImpRSObjects.compounds.Compound.nil;
			if (!(condial)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=BindItemEventMethodName(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
				return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs as continuation 9: exactly four parts, bound in order as Args, Imps, Body and
		/// HandlesName. A parts list of 7 elements passes after the first three are consumed, while
		/// a 6-element one fails here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemEventArgsImpsBodyHandles
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.Length()==4)) {
				cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName,exp.car));exp=exp.cdr;return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The string split runs first and MethodName is bound afterward by continuation 8, the
		/// reverse of rule 4's BindFunctionName, so MethodName is added only to frames where the
		/// split succeeded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemEventMethodName
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
			tmpconn=MatchItemEventMethodString(exp,cframe,env,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
			return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp,env,globals}));
		}
	
		/// <summary>
		/// Runs as continuation 8: binds MethodName to the whole name atom saved in state, on top
		/// of a frame that already has CompName and EventName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodName
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName,exp));return cframe;
		}
	
		/// <summary>
		/// Accepts only a StringAtom; the name is scanned as a character list, and any other atom
		/// gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventMethodString
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.StringAtom)) {
				return MatchItemEventMethodChars(((ImpRSObjects.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventMethodChars
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts with the segment start and scan position both at the first character.
			return FindItemEventCompName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Same scan as FindWrapperCompName: CompName grows from the start of the name until an
		/// underscore is found whose remainder contains no further underscore, and promise 7
		/// retries from the next character with the frame state_1. For "List1_ItemClick" this binds
		/// CompName "List1" and EventName "ItemClick".
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindItemEventCompName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes=null;
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if (!((cframes=MatchItemEventUnderscore(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=cframes;
					// Interleaving lets the promise's later splits be drawn only when the consumer
					// asks for more solutions after these.
					return nxtconn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,state_1,env,globals}));
				}exp=exp.cdr;strSegment.setEnd(exp);
			}
			return MatchItemEventUnderscore(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Same underscore step as MatchWrapperUnderscore: nil or a non-underscore character fails,
		/// otherwise EventName starts after it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventUnderscore
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp==ImpRSObjects.compounds.Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))) {
				exp=exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return MatchItemEventName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Same event-name scan as MatchWrapperEventName, with continuation 6 for multi-frame
		/// results; state_3 is the frame without EventName, and cframe, which has it, is what is
		/// returned at the end.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable state_0=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_3=cframe;
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if ((state_0=MatchItemEventNonUnderscore(exp.car,state_3,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return MatchItemEventEnd(exp,cframe,env,globals);
				}
				exp=exp.cdr;
				if ((state_0.isSingletonStream())) {
					state_3=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state_0.getHead();
				} else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=state_0;
					return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
				}strSegment.setEnd(exp);
			}
			return MatchItemEventEnd(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// An underscore gives theEmptyStream; any other character returns the frame unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventNonUnderscore
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((MatchItemEventUnderscoreChar(exp,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return cframe;
		}
	
		/// <summary>
		/// Succeeds only when the whole character list has been consumed.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventEnd
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp==ImpRSObjects.compounds.Compound.nil)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Compares one atom with the cached underscore character using equalp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEventUnderscoreChar
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp.equalp(CachedConstants.CharAtomUnderscore)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}return cframe;
		}
	
		/// <summary>
		/// Body of rule 2. Component and Event are the string forms of CompName and EventName,
		/// NewParams starts as Args, and CompleteName asks the symbol table, through the_sexecuting
		/// on SymbolTableRef, for the complete name of the type GetType gives for the component
		/// identifier. DimDeclarationForArg is defined as nil first so the setVariable that follows
		/// has a binding to update. The original parameter then becomes a local filled from the
		/// event-args object, and the parameter list is replaced by a sender and an event-args
		/// parameter.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ItemEventBody
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				env.defineVariable(Symbols.Component,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
				env.defineVariable(Symbols.Event,env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
				env.defineVariable(Symbols.NewParams,env.lookupVariable(Symbols.Args)).forceAllSolutions();
				env.defineVariable(Symbols.CompleteName,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName,env.lookupVariable(Symbols.SymbolTableRef)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType,env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Component).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
				env.defineVariable(Symbols.DimDeclarationForArg,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
				// BuildItemDeclaration throws OutOfTheLanguageException when Args is not a
				// one-parameter segment, so such subs fail here, after the match itself succeeded.
				env.setVariable(Symbols.DimDeclarationForArg,BuildItemDeclaration(env,globals)).forceAllSolutions();
				// The sender parameter uses the shared CompoundSlot062 type term and the FALSE
				// flag.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderArg=env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062 ?? (CachedConstants.CompoundSlot062=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ObjectTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventSenderName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				// The event-args type comes from GuessActiveXEventArgsName applied to Component
				// and Event, with nil and Globals.FALSE as its last two arguments; both new
				// parameters carry the FALSE flag.
				env.setVariable(Symbols.NewParams,env.lookupVariable(Symbols.Segment).apply(senderArg.crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.GuessActiveXEventArgsName).apply(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Event).crossCons(((ImpRSObjects.Sexp)ImpRSObjects.compounds.Compound.nil).crossCons(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(ImpRSObjects.compounds.Compound.nil)))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventArgsVarName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals)).forceAllSolutions();
				// Body becomes a sequence of DimDeclarationForArg followed by the old Body
				// appended through crossAppend, so the declaration and assignment run before the
				// original statements.
				env.setVariable(Symbols.Body,env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.DimDeclarationForArg).crossCons(env.lookupVariable(Symbols.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
				// The rebuilt sub keeps Modifiers, TypeName, MethodName, Imps and HandlesName and
				// swaps in NewParams and the new Body, keeping the seven-part layout that rule 2
				// matched.
				return env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.NewParams).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals);
			}
	
		/// <summary>
		/// Requires the first value of Args to be a SegmentAtom holding exactly one VbArgSymbol
		/// parameter with three parts. It returns Seq(DefList(empty Segment, Def(Name,
		/// ArrowRes(TypeDotRef(...)))), Assign(Id(Name), Dot(Id(EventArgsName), Id(ItemName)))),
		/// with the type reference built from two cached name constants. The parameter's TypeName
		/// and Name bindings live in a frame adjoined to this method's local env only, so they do
		/// not replace the sub's TypeName that ItemEventBody reads.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildItemDeclaration
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				ImpRSObjects.Sexp lvar5=env.lookupVariable(Symbols.Args).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe984=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// cframe984, like the other numbered frame locals in this file, is an empty
				// starting frame for one match.
				if (!((tmpconn=MatchSingleArgSegment(lvar5,cframe984,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemDecl=env.lookupVariable(Symbols.DefListSymbol).apply(env.lookupVariable(Symbols.Segment).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.TypeDotRef).apply(env.lookupVariable(Symbols.IdRef).apply(CachedConstants.CompoundSlot058 ?? (CachedConstants.CompoundSlot058=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.MSComctlLibName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.IdRef).apply(CachedConstants.CompoundSlot057 ?? (CachedConstants.CompoundSlot057=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ListItemName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemAssign=env.lookupVariable(Symbols.AssignSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.Name).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot056 ?? (CachedConstants.CompoundSlot056=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.EventArgsName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot055 ?? (CachedConstants.CompoundSlot055=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ItemName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
					return env.lookupVariable(Symbols.SeqSymbol).apply(itemDecl.crossCons(itemAssign.crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				} else {
					// Unlike HandleControlArray, a failed match here is an error, raised with
					// CachedConstants.MatchCaseKey.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CachedConstants.MatchCaseKey);
				}
			}
	
		/// <summary>
		/// Accepts only a SegmentAtom and matches the list returned by segmentValue.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgSegment
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.SegmentAtom)) {
				return MatchSingleArg(((ImpRSObjects.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The segment's list must contain exactly one element, e.g. a list of one parameter passes
		/// and a list of two fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp==ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchItemArgFunctor(exp.car,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Parameter terms are headed by VbArgSymbol; any other term gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindItemArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Three parts bound as SymbolF1, TypeName and Name; BuildItemDeclaration reads only Name.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SymbolF1,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Entry matcher for rule 1: one argument, which must be a VbSubDeclSymbol term.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValidateArgs
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchValidateSubDecl(exp.car,res,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValidateSubDecl
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same functor check as the other rules; the parts go straight to a fixed-length
			// binder.
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDeclSymbol)))) {
				return BindValidateSubDeclParts(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds all seven parts in one step: Modifiers, TypeName, MethodName, Args, Imps, Body and
		/// HandlesName. No name split happens during matching, so any seven-part sub matches; the
		/// name is examined later only to decide whether UseRule is called.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValidateSubDeclParts
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==7)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Body of rule 1. The UseRule side effect comes first; then two parameter names default to
		/// ActionKey and SaveKey and are overwritten by the first two parameter names when Args
		/// holds exactly two parameters. Body is prefixed with two Integer definitions initialised
		/// from Id terms built from EventArgsActionText and EventArgsSaveText, and the rebuilt sub,
		/// with new handler parameters, is passed to ChangeRubyEventParamsToWfcEvents, whose result
		/// is returned.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateBody
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Forced first so that any rule selection happens before the rest of this body is
				// built.
				UseValidateRuleForMethod(env,globals).forceAllSolutions();
				(env.defineVariable(Symbols.ActionParamName,CachedConstants.ActionKey)).forceAllSolutions();
				(env.defineVariable(Symbols.SaveParamName,CachedConstants.SaveKey)).forceAllSolutions();
				BindActionSaveParams(env,globals).forceAllSolutions();
				// actionDecl is DefList(empty Segment, Segment(Def(ActionParamName, Integer,
				// Id(EventArgsActionText)))); saveDecl below has the same shape with SaveParamName
				// and EventArgsSaveText.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable actionDecl=env.lookupVariable(Symbols.DefListSymbol).apply(env.lookupVariable(Symbols.Segment).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.ActionParamName).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot061 ?? (CachedConstants.CompoundSlot061=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.EventArgsActionText,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable saveDecl=env.lookupVariable(Symbols.DefListSymbol).apply(env.lookupVariable(Symbols.Segment).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.SaveParamName).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot060 ?? (CachedConstants.CompoundSlot060=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.EventArgsSaveText,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				// Both declarations precede the original statements: a body of s1 and s2 becomes
				// Seq(actionDecl, saveDecl, s1, s2).
				env.setVariable(Symbols.Body,env.lookupVariable(Symbols.SeqSymbol).apply(actionDecl.crossCons(saveDecl.crossCons(env.lookupVariable(Symbols.Body).crossAppend(ImpRSObjects.compounds.Compound.nil))),null,globals)).forceAllSolutions();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderArg=env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062 ?? (CachedConstants.CompoundSlot062=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ObjectTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventSenderName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				// The new event-args parameter uses ValidatingEventArgsTypeName. Args itself stays
				// unchanged in the sub; handlerArgs travels separately as the first argument of
				// ChangeRubyEventParamsToWfcEvents.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerArgs=env.lookupVariable(Symbols.Segment).apply(senderArg.crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot059 ?? (CachedConstants.CompoundSlot059=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ValidatingEventArgsTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventArgsVarName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(handlerArgs.crossCons(env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(ImpRSObjects.compounds.Compound.nil))))))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
			}
	
		/// <summary>
		/// Matches the first value of Args; when it is a SegmentAtom of exactly two VbArgSymbol
		/// parameters, the match frame binds P1Name and P2Name and AssignActionSaveParams copies
		/// them. Any other shape returns nil and leaves the defaults. Example: parameters (f1
		/// Integer act) and (f2 Integer sv) make ActionParamName act and SaveParamName sv.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindActionSaveParams
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				ImpRSObjects.Sexp lvar6=env.lookupVariable(Symbols.Args).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1110=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((tmpconn=MatchActionSaveSegment(lvar6,cframe1110,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					// Only the first match frame is adjoined, and the adjoined environment is
					// local to this call.
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
					return AssignActionSaveParams(env,globals);
				} else {
					tmpconn=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				}return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
	
		/// <summary>
		/// The setVariable calls run in the adjoined environment, where P1Name and P2Name are
		/// visible; the result of the second one is returned and forced by ValidateBody.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignActionSaveParams
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				env.setVariable(Symbols.ActionParamName,env.lookupVariable(Symbols.P1Name)).forceAllSolutions();
				return env.setVariable(Symbols.SaveParamName,env.lookupVariable(Symbols.P2Name));
			}
	
		/// <summary>
		/// Accepts only a SegmentAtom and matches its element list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActionSaveSegment
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.SegmentAtom)) {
				return MatchActionSaveArgs(((ImpRSObjects.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The first parameter is matched by MatchActionArgFunctor; continuation 4 then requires
		/// the rest of the list to be exactly one more parameter. An empty list fails here, and a
		/// one-parameter list fails in MatchSaveArgList.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActionSaveArgs
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp!=ImpRSObjects.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=MatchActionArgFunctor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
				return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Target of continuation 4: the same one-element guard as the entry matchers, applied to
		/// the parameters after the first.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSaveArgList
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchSaveArgFunctor(exp.car,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The second parameter must be a VbArgSymbol term.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSaveArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindSaveArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds the second parameter's three parts as Flag2, Type2 and P2Name; a different length
		/// fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSaveArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Flag2,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type2,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.P2Name,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// The first parameter must be a VbArgSymbol term.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActionArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindActionArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds the first parameter's three parts as Flag1, Type1 and P1Name; a different length
		/// fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindActionArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Flag1,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type1,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.P1Name,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// When the first value of MethodName is a string ending in the eleven-character suffix
		/// tested by MatchValidatingSuffix, calls UseRule on SelectiveRulesManager with
		/// ClassKeyword, LostValidateRulesName and the string form of the CompName prefix;
		/// otherwise returns nil and nothing happens. Only the first frame of the name match is
		/// used.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable UseValidateRuleForMethod
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				ImpRSObjects.Sexp lvar9=env.lookupVariable(Symbols.MethodName).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe981=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((tmpconn=MatchValidatingMethodString(lvar9,cframe981,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
					return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.UseRule,env.lookupVariable(Symbols.SelectiveRulesManager)).apply(((ImpRSObjects.Sexp)CachedConstants.ClassKeyword).crossCons(((ImpRSObjects.Sexp)CachedConstants.LostValidateRulesName).crossCons(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
				} else {
					tmpconn=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				}return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
	
		/// <summary>
		/// Accepts only a StringAtom and scans its characters.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValidatingMethodString
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.StringAtom)) {
				return MatchValidatingMethodChars(((ImpRSObjects.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Starts with the segment start and scan position both at the first character.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValidatingMethodChars
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return FindValidatingCompName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Grows CompName one character per step like FindWrapperCompName, but the tail must pass
		/// MatchValidatingSuffix. Since that check demands a remaining length of exactly 11, only
		/// one position can match: for a 16-character name it is index 5, leaving a 5-character
		/// CompName. Promise 3 still restarts from the next character, where every remaining length
		/// is below 11, so it yields nothing more.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindValidatingCompName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes=null;
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if (!((cframes=MatchValidatingSuffix(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=cframes;
					return nxtconn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[]{exp,iseg,state_1,env,globals}));
				}exp=exp.cdr;strSegment.setEnd(exp);
			}
			return MatchValidatingSuffix(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Compares the remaining list with eleven cached character constants in order, starting
		/// with CharAtomUnderscore; a length other than 11 or any mismatch gives theEmptyStream.
		/// The frame is returned unchanged, so CompName keeps the segment bound by the caller.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValidatingSuffix
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool state_4=false;
			if ((exp.Length()==11)) {
				state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomUnderscore);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomV);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerA);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerL);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerI);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerD);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerA);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerT);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerI);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerN);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_4=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerG);
				if (!(state_4)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Entry matcher for rule 0, with the same one-argument guard and VbSubDeclSymbol check as
		/// rule 1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelArgs
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchCancelSubDecl(exp.car,res,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelSubDecl
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDeclSymbol)))) {
				return BindCancelSubDeclParts(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Same seven-part binding as BindValidateSubDeclParts, so rules 1 and 0 accept the same
		/// shapes and differ only in their bodies.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelSubDeclParts
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==7)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Body of rule 0. After the same conditional UseRule call as rule 1, ParamName is taken
		/// from FindCancelParamName, and Body is rewritten by ReassignEventFieldInFinally from
		/// ParamName, a Boolean type, an Id built from EventArgsCancelText and the old Body. The
		/// sub with that Body and handler parameters using ComponentModelCancelEventArgsTypeName
		/// then goes to ChangeRubyEventParamsToWfcEvents.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CancelBody
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				UseValidateRuleForCancel(env,globals).forceAllSolutions();
				(env.defineVariable(Symbols.ParamName,FindCancelParamName(env,globals))).forceAllSolutions();
				env.setVariable(Symbols.Body,env.lookupVariable(Symbols.ReassignEventFieldInFinally).apply(env.lookupVariable(Symbols.ParamName).crossCons(env.lookupVariable(Symbols.BooleanSymbol).apply(ImpRSObjects.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot063 ?? (CachedConstants.CompoundSlot063=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.EventArgsCancelText,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.Body).crossCons(ImpRSObjects.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderArg=env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062 ?? (CachedConstants.CompoundSlot062=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ObjectTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventSenderName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerArgs=env.lookupVariable(Symbols.Segment).apply(senderArg.crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(((ImpRSObjects.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot081 ?? (CachedConstants.CompoundSlot081=new ImpRSObjects.compounds.Compound((ImpRSObjects.Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName,ImpRSObjects.compounds.Compound.nil)),null,globals).crossCons(((ImpRSObjects.Sexp)CachedConstants.EventArgsVarName).crossCons(ImpRSObjects.compounds.Compound.nil))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
				return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(handlerArgs.crossCons(env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(ImpRSObjects.compounds.Compound.nil))))))),null,globals).crossCons(ImpRSObjects.compounds.Compound.nil)),null,globals);
			}
	
		/// <summary>
		/// Tries two shapes of the first Args value in order: a segment of exactly one parameter
		/// gives that parameter's name; a segment of exactly two parameters gives the second one's
		/// name, the first being bound as Index. Anything else returns CachedConstants.CancelName.
		/// Examples: (p) gives p, (i, p) gives p, and (a, b, c) or a value that is not a segment
		/// gives CancelName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindCancelParamName
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				ImpRSObjects.Sexp lvar7=env.lookupVariable(Symbols.Args).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe965=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((tmpconn=MatchSingleCancelSegment(lvar7,cframe965,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
					return env.lookupVariable(Symbols.Name);
				} else {Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe959=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (!((tmpconn=MatchIndexCancelSegment(lvar7,cframe959,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						
						env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
						return env.lookupVariable(Symbols.Name);
					} else {
						tmpconn=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					}
				}return CachedConstants.CancelName;
			}
	
		/// <summary>
		/// Accepts only a SegmentAtom and matches its element list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexCancelSegment
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.SegmentAtom)) {
				return MatchIndexCancelArgs(((ImpRSObjects.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The first parameter binds Flag1, Type1 and Index; continuation 1 demands exactly one
		/// more parameter.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexCancelArgs
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp!=ImpRSObjects.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=MatchIndexArgFunctor(exp.car,cframe,env,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=tmpconn;
				return nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Target of continuation 1: the parameters after the first must form a one-element list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelArgList
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((ImpRSObjects.compounds.Compound)exp == ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchCancelArgFunctor(exp.car,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindCancelArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The second parameter's name is bound as Name, the value FindCancelParamName returns for
		/// the two-parameter shape.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Flag2,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type2,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIndexArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindIndexArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds the first of two parameters as Flag1, Type1 and Index; FindCancelParamName does
		/// not read these.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIndexArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Flag1,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type1,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Index,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Accepts only a SegmentAtom and matches its element list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCancelSegment
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.SegmentAtom)) {
				return MatchSingleCancelArg(((ImpRSObjects.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The segment's list must contain exactly one element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCancelArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp==ImpRSObjects.compounds.Compound.nil || ((ImpRSObjects.compounds.Compound)exp.cdr != ImpRSObjects.compounds.Compound.nil)))) {
				return MatchSingleCancelArgFunctor(exp.car,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCancelArgFunctor
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((null!=(exp=ImpRSbetaPatch.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol)))) {
				return BindSingleCancelArg(((ImpRSObjects.compounds.Compound)exp).cdr,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Binds the single parameter as Flag, TypeName and Name; the TypeName here lives only in
		/// FindCancelParamName's adjoined environment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleCancelArg
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp.Length()==3)) {
					cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Flag,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));exp=exp.cdr;cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,exp.car));exp=exp.cdr;return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
	
		/// <summary>
		/// Same check and UseRule call as UseValidateRuleForMethod, through the parallel
		/// FindCancelCompName and MatchCancelValidatingSuffix methods.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable UseValidateRuleForCancel
		(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				ImpRSObjects.Sexp lvar8=env.lookupVariable(Symbols.MethodName).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpconn=null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe935=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((tmpconn=MatchCancelMethodString(lvar8,cframe935,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpconn.getHead());
					return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.UseRule,env.lookupVariable(Symbols.SelectiveRulesManager)).apply(((ImpRSObjects.Sexp)CachedConstants.ClassKeyword).crossCons(((ImpRSObjects.Sexp)CachedConstants.LostValidateRulesName).crossCons(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
				} else {
					tmpconn=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				}return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelMethodString
		(ImpRSObjects.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is ImpRSObjects.atoms.StringAtom)) {
				return MatchCancelMethodChars(((ImpRSObjects.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelMethodChars
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return FindCancelCompName(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Same scan as FindValidatingCompName; promise 0 retries from the next character with the
		/// frame state_1.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindCancelCompName
		(ImpRSObjects.compounds.Compound exp,
			ImpRSObjects.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame state_1=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes=null;
			ImpRSObjects.atoms.SegmentAtom strSegment=new ImpRSObjects.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName,strSegment));
			while(exp!=ImpRSObjects.compounds.Compound.nil) {
				if (!((cframes=MatchCancelValidatingSuffix(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=cframes;
					return nxtconn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp,iseg,state_1,env,globals}));
				}exp=exp.cdr;strSegment.setEnd(exp);
			}
			return MatchCancelValidatingSuffix(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Same eleven-character suffix test as MatchValidatingSuffix: exact length 11, underscore
		/// first, frame returned unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelValidatingSuffix
		(ImpRSObjects.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool state_3=false;
			if ((exp.Length()==11)) {
				state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomUnderscore);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomV);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerA);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerL);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerI);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerD);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerA);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerT);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerI);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerN);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;state_3=exp.car.equalp((ImpRSObjects.Sexp)CachedConstants.CharAtomLowerG);
				if (!(state_3)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}exp=exp.cdr;return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	    ///<summary>
        ///This method is the continuation of the previous closure.
        ///This allows us to execute several closures in sequence
        ///by simply chaining the code.
        ///</summary>    
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
		call (int label, object[] state,  ImpRSObjects.Sexp arg) {
			// Dispatches continuation labels. Labels 16, 10, 5 and 2 adjoin the head of the frame
			// stream to the closure's own env and run the bodies of rules 4, 2, 1 and 0; labels
			// 12, 7, 3 and 0 are promises that ignore arg and restart a CompName scan at the next
			// character from the saved frame; the rest resume a part matcher with arg as the
			// frame. state holds exactly the array built where the label was created, so index
			// meanings differ per label.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;switch(label) {
				
				// InternalFunction.addjoinresult is a static field written here and read
				// immediately as the body's environment.
				case 16: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=WrapperBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
				case 15: result=BindSubDecl((ImpRSObjects.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 14: result=BindWrapperArgsImpsBody((ImpRSObjects.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 13: result=MatchFunctionNameValue((ImpRSObjects.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				// state[0] is the position where the previous split succeeded; starting at its cdr
				// keeps that split from being produced again, and state[2] is the frame without
				// CompName.
				case 12: result=FindWrapperCompName(((ImpRSObjects.compounds.Compound)state[0]).cdr,(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
				case 11: result=MatchWrapperEventName((ImpRSObjects.compounds.Compound)state[0],(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
				case 10: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=ItemEventBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
				case 9: result=BindItemEventArgsImpsBodyHandles((ImpRSObjects.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 8: result=BindMethodName((ImpRSObjects.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 7: result=FindItemEventCompName(((ImpRSObjects.compounds.Compound)state[0]).cdr,(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
				case 6: result=MatchItemEventName((ImpRSObjects.compounds.Compound)state[0],(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
				case 5: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=ValidateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
				case 4: result=MatchSaveArgList((ImpRSObjects.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 3: result=FindValidatingCompName(((ImpRSObjects.compounds.Compound)state[0]).cdr,(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
				case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=CancelBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);break;
				case 1: result=MatchCancelArgList((ImpRSObjects.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;
				case 0: result=FindCancelCompName(((ImpRSObjects.compounds.Compound)state[0]).cdr,(ImpRSObjects.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);break;
				
			}
			return result;
		}

		/// <summary>
		/// Selects the rule apply runs: 4 wrapper, 3 factory for 4, 2 item event, 1 and 0 the two
		/// seven-part rules. Set by the constructor and copied by getcopy.
		/// </summary>
		public int closureid = 0;
	
		///<summary>
		/// Constructor, call super and then assign fields
		///</summary>
		public StackFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) :base(env){closureid=cid;
			}
	
		///<summary>
		/// Apply closure to the arguments
		///</summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply
		(ImpRSObjects.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each case runs its matcher; a non-empty result then depends on exp. When exp is
			// Symbols.CallXOperator, every match frame goes through flatmap to the body's label,
			// giving all results; otherwise only the first frame is adjoined and one body result
			// is returned. When the match gives theEmptyStream, the tail decides: CallXOperator
			// gives theEmptyStream, a SymbolAtom exp is returned as is, and any other exp raises
			// OutOfTheLanguageException.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable jret = null; bool comp;
			switch(closureid) { 
				case 4: 
					jret=MatchWrapperArgs(args,env,globals);
					comp=(jret!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (comp) { comp=(exp==Symbols.CallXOperator);
						if (!(comp)) {
							// Only the first solution of the match is used on this path.
							res=WrapperBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)jret.getHead()),globals);
						} else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=jret;
							res=nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[]
								{globals}));
						}
					} break;
				case 3: 
					// Rule 3 accepts only an empty argument list; with arguments it sets jret to
					// theEmptyStream so the shared failure handling runs.
					comp=(args!=ImpRSObjects.compounds.Compound.nil);
					if (!(comp)) {
						jret=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 	 		// jret holds PairFrame.nil, the empty frame, whose head is adjoined before
			 	 		// the id-4 closure is created and stored as res.
			 	 		res=CreateCoreClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)jret.getHead()),globals);
					} else {
						jret=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					 break;
				case 2: 
					jret=MatchItemEventArgs(args,env,globals);
					comp=(jret!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (comp) { comp=(exp==Symbols.CallXOperator);
						if (!(comp)) {
							res=ItemEventBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)jret.getHead()),globals);
						} else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=jret;
							res=nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]
								{globals}));
						}
					} break;
				case 1: 
					jret=MatchValidateArgs(args,env,globals);
					comp=(jret!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (comp) { comp=(exp==Symbols.CallXOperator);
						if (!(comp)) {
							res=ValidateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)jret.getHead()),globals);
						} else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=jret;
							res=nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]
								{globals}));
						}
					} break;
				case 0: 
					jret=MatchCancelArgs(args,env,globals);
					comp=(jret!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (comp) { comp=(exp==Symbols.CallXOperator);
						if (!(comp)) {
							res=CancelBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)jret.getHead()),globals);
						} else {
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nxtconn=jret;
							res=nxtconn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]
								{globals}));
						}
					} break;
			}
			// Runs for every case whose match gave theEmptyStream, including rule 3 called with
			// arguments.
			comp=(jret==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (comp) {
				comp=(exp==Symbols.CallXOperator);
				if (comp) {
					res=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// A SymbolAtom exp is returned unchanged as the result.
					comp=(exp is ImpRSObjects.atoms.SymbolAtom);
					if (comp) {
						res=exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
		return res;
		}
	
		/**Copy this closure atom*/
		public override ImpRSObjects.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The copy keeps closureid but takes the new env; null is passed for globals because
			// the constructor does not use that parameter.
			return new StackFlow(closureid,env,null);
		}
	}
}

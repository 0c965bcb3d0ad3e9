/*
 * Pattern-matches the single argument of a call against one of three statement shapes and rebuilds
 * it from a template, or hands the argument back unchanged. apply picks the rule from closureid. A
 * nested SchMatcherFunc walks the argument and yields a stream of binding frames. The chosen frame
 * is adjoined to the closure's environment, and an Expand method looks up the bound pattern
 * variables and operator functions there to assemble the result. Matching must run before
 * expansion, because the templates read IfCondition, S0, S1 and Sch from that frame. Each template
 * also writes to shared static slots in CachedConstants.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime;
	
	/// <summary>
	/// closureid fixes which rule apply runs: 3, 2 and 1 select the three matcher/template pairs,
	/// and 0 passes its single argument through. The inherited env supplies the operators the
	/// templates call and is the parent that match frames are adjoined to.
	/// </summary>
	[System.Serializable()]
	public class SchemeMatchClosure : ClosureAtom {
		/// <summary>
		/// globals is accepted but never read or stored, so callers such as getcopy may pass null.
		/// </summary>
		public SchemeMatchClosure(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp acts as a context marker: when it is
		/// Symbols.CallXOperator the result is a stream over all matches, otherwise it is a single
		/// expansion.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable newvalue = null;
			// If closureid is outside 0–3, neither switch branch nor the fallback runs, so apply
			// returns null.
			Flowable matchValue = null;
			switch(closureid) {
				// Case 3 pairs MatchFirstPattern with ExpandFirstTemplate. Its flatmap uses label
				// 2, which call routes back to the same template for each frame.
				case 3:
					matchValue = MatchFirstPattern(args, env, globals);
					if(matchValue!=KStream.theEmptyStream) {
						// Outside the CallXOperator context only the first frame (getHead) is
						// expanded; inside it, flatmap expands every frame in the match stream.
						if((System.Object)exp!=(System.Object)Symbols.CallXOperator)
							newvalue = ExpandFirstTemplate(env.adjoin((Frame)matchValue.getHead()),globals);
						else
							newvalue = matchValue.flatmap(new GenericInternalFunction(this,2, new System.Object[] {globals}));
					}
					break;
				// Case 2 pairs MatchSecondPattern with ExpandSecondTemplate through label 1.
				case 2:
					matchValue = MatchSecondPattern(args, env, globals);
					if(matchValue!=KStream.theEmptyStream) {
						if((System.Object)exp!=(System.Object)Symbols.CallXOperator)
							newvalue = ExpandSecondTemplate(env.adjoin((Frame)matchValue.getHead()),globals);
						else
							newvalue = matchValue.flatmap(new GenericInternalFunction(this,1, new System.Object[] {globals}));
					}
					break;
				// Case 1 pairs MatchThirdPattern with ExpandThirdTemplate through label 0.
				case 1:
					matchValue = MatchThirdPattern(args, env, globals);
					if(matchValue!=KStream.theEmptyStream) {
						if((System.Object)exp!=(System.Object)Symbols.CallXOperator)
							newvalue = ExpandThirdTemplate(env.adjoin((Frame)matchValue.getHead()),globals);
						else
							newvalue = matchValue.flatmap(new GenericInternalFunction(this,0, new System.Object[] {globals}));
					}
					break;
				// BindPatternVariable returns a bare frame rather than a stream, and its head is
				// adjoined as with the other rules. There is no CallXOperator branch here, so the
				// argument comes back as a single value in either context.
				case 0:
					matchValue = BindPatternVariable(args, env, globals);
					if(matchValue!=KStream.theEmptyStream)
						newvalue = LookupBoundVariable(env.adjoin((Frame)matchValue.getHead()),globals);
					break;
				} if(matchValue==KStream.theEmptyStream) {
				// This runs when no rule matched, including any call whose args list does not hold
				// exactly one element. In stream context the empty stream means no results, a
				// symbol context returns exp itself, and any other exp throws
				// OutOfTheLanguageException.
				if((System.Object)exp==(System.Object)Symbols.CallXOperator)
					newvalue = KStream.theEmptyStream;
				else
				if(exp is SymbolAtom)
					newvalue = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return newvalue;
		}
		/// <summary>
		/// Callback from the GenericInternalFunction objects built in apply. Labels are one less
		/// than the closureid that created them, arg is one frame from the match stream, and
		/// state[0] holds globals.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg) {
			// Any label other than 0–2 returns null.
			Flowable retvalue = null;
			switch (label) {
				case 2:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, so every call from any closure overwrites it
					// before expanding.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvalue = ExpandFirstTemplate(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvalue = ExpandSecondTemplate(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvalue = ExpandThirdTemplate(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return retvalue;
		}
		/// <summary>
		/// Read by apply on every call. getcopy carries it over, so a copy runs the same rule in a
		/// new environment.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Passing null for globals is allowed because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SchemeMatchClosure(this.closureid,env,null);
		}
		#region Hoisted functions
		/// <summary>
		/// Only an args list of exactly one element is matched; otherwise the empty stream makes
		/// apply fall back. MatchSchArgs runs the SegmentMatcher against that element from the
		/// empty PairFrame.nil. Each resulting frame is flatmapped through a
		/// SchMatcherInternalFunction built with Symbols.Sch, and ExpandFirstTemplate later looks
		/// up Sch.
		/// </summary>
		public Flowable MatchFirstPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if((System.Object)exp!=(System.Object)Compound.nil && (System.Object)exp.cdr==(System.Object)Compound.nil)
				return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, env));
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds eargs(caret(Sch, If(IfCondition, S0…, Seq(S1…, extra…,
		/// ExitSubEventKeyPress())))). Every operator is looked up in env on each call, so
		/// rebinding one in the environment changes the output.
		/// </summary>
		public Flowable ExpandFirstTemplate(Environment env, Globals globals) {
			Flowable eargs = env.lookupVariable(Symbols.EventKeyPressCompleteExitSubCorrection);
			Flowable ecaret = env.lookupVariable(Symbols.CaretOperator);
			Flowable ecframe = env.lookupVariable(Symbols.Sch);
			Flowable eif = env.lookupVariable(Symbols.IfSymbol);
			Flowable elaarg = env.lookupVariable(Symbols.IfCondition);
			Flowable esegs = env.lookupVariable(Symbols.S0);
			Flowable eseq = env.lookupVariable(Symbols.SeqSymbol);
			Flowable eisegs = env.lookupVariable(Symbols.S1);
			// Calls IsEqualValue on the value of KeyAsciiParameterName and
			// CachedConstants.EmptyText. Any head other than Globals.FALSE counts as true.
			Flowable isegstst = env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(((Sexp)CachedConstants.EmptyText).crossCons(Compound.nil)), null, globals);
			Flowable rtrnst ;

			// In the true case the extra statements are an empty Segment, so only the exit call is
			// added to the Seq.
			if(isegstst.getHead()!=(System.Object)Globals.FALSE) {
				rtrnst = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			} else {
				// Builds Equals(Id(KeyAsciiParameterName), CachedConstants.ZeroInt), used as the
				// guard of the inserted statement.
				Flowable ekeyzero = env.lookupVariable(Symbols.EqualsSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CachedConstants.ZeroInt).crossCons(Compound.nil)), null, globals);
				// Builds Dot(Id(EventArgsVarName), Id(HandledName)). Each one-element argument
				// list is created on first use and cached in CompoundSlot048 and CompoundSlot030,
				// which all three templates share.
				Flowable ehandled = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 != null ? CachedConstants.CompoundSlot048 : (CachedConstants.CompoundSlot048 = new Compound(CachedConstants.EventArgsVarName, Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot030 != null ? CachedConstants.CompoundSlot030 : (CachedConstants.CompoundSlot030 = new Compound(CachedConstants.HandledName, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				// The extra statements become a one-element Segment holding If(guard, Assign(Dot…,
				// TRUE)).
				rtrnst = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IfSymbol).apply(ekeyzero.crossCons(env.lookupVariable(Symbols.AssignSymbol).apply(ehandled.crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
			}

			// Segment values (S0, S1, rtrnst) are joined with crossAppend and single expressions
			// with crossCons. For example, If(LineIf(), c, a, b, Seq(d, ExitSub())) matches with
			// S0 = a, b and S1 = d, and yields If(c, a, b, Seq(d, extra…, ExitSubEventKeyPress()))
			// inside the caret and eargs calls.
			return eargs.apply(ecaret.apply(ecframe.crossCons(eif.apply(elaarg.crossCons(esegs.crossAppend(eseq.apply(eisegs.crossAppend(rtrnst.crossAppend(env.lookupVariable(Symbols.ExitSubEventKeyPress).apply(Compound.nil, null, globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals); 
		}
		/// <summary>
		/// Same arity rule and Sch wrapping as MatchFirstPattern, but it uses TailSegmentMatcher.
		/// </summary>
		public Flowable MatchSecondPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if((System.Object)exp!=(System.Object)Compound.nil && (System.Object)exp.cdr==(System.Object)Compound.nil)
				return new MatchSchArgs().apply(new SchMatcherFuncList(new TailSegmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new TailSegmentMatcher(env), null), exp.car, env));
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds eargs(caret(Sch, If(IfCondition, Seq(S0…, extra…, ExitSubEventKeyPress()),
		/// S1…))). S0 and S1 swap roles relative to the first template, matching the bindings of
		/// TailSegmentMatcher.
		/// </summary>
		public Flowable ExpandSecondTemplate(Environment env, Globals globals) {
			Flowable eargs = env.lookupVariable(Symbols.EventKeyPressCompleteExitSubCorrection);
			Flowable ecaret = env.lookupVariable(Symbols.CaretOperator);
			Flowable ecframe = env.lookupVariable(Symbols.Sch);
			Flowable eif = env.lookupVariable(Symbols.IfSymbol);
			Flowable elaarg = env.lookupVariable(Symbols.IfCondition);
			Flowable eseq = env.lookupVariable(Symbols.SeqSymbol);
			Flowable esegs = env.lookupVariable(Symbols.S0);
			Flowable isegstst = env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(((Sexp)CachedConstants.EmptyText).crossCons(Compound.nil)), null, globals);
			Flowable rtrnst ;

			if(isegstst.getHead()!=(System.Object)Globals.FALSE) {
				rtrnst = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			} else {
				Flowable ekeyzero = env.lookupVariable(Symbols.EqualsSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CachedConstants.ZeroInt).crossCons(Compound.nil)), null, globals);
				Flowable ehandled = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 != null ? CachedConstants.CompoundSlot048 : (CachedConstants.CompoundSlot048 = new Compound(CachedConstants.EventArgsVarName, Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot030 != null ? CachedConstants.CompoundSlot030 : (CachedConstants.CompoundSlot030 = new Compound(CachedConstants.HandledName, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				rtrnst = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IfSymbol).apply(ekeyzero.crossCons(env.lookupVariable(Symbols.AssignSymbol).apply(ehandled.crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
			}

			// For example, If(LineIf(), c, Seq(a, ExitSub()), b, e) yields If(c, Seq(a, extra…,
			// ExitSubEventKeyPress()), b, e). S1 supplies the trailing arguments after the Seq.
			return eargs.apply(ecaret.apply(ecframe.crossCons(eif.apply(elaarg.crossCons(eseq.apply(esegs.crossAppend(rtrnst.crossAppend(env.lookupVariable(Symbols.ExitSubEventKeyPress).apply(Compound.nil, null, globals).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.S1).crossAppend(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals); 
		}
		/// <summary>
		/// Same arity rule and Sch wrapping as MatchFirstPattern, but it uses EndMatcher.
		/// </summary>
		public Flowable MatchThirdPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if((System.Object)exp!=(System.Object)Compound.nil && (System.Object)exp.cdr==(System.Object)Compound.nil)
				return new MatchSchArgs().apply(new SchMatcherFuncList(new EndMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new EndMatcher(env), null), exp.car, env));
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Has no condition: it builds eargs(caret(Sch, Seq(extra…, ExitSubEventKeyPress()))). The
		/// extra statements come from the same KeyAsciiParameterName test as the other templates.
		/// </summary>
		public Flowable ExpandThirdTemplate(Environment env, Globals globals) {
			Flowable eargs = env.lookupVariable(Symbols.EventKeyPressCompleteExitSubCorrection);
			Flowable ecaret = env.lookupVariable(Symbols.CaretOperator);
			Flowable ecframe = env.lookupVariable(Symbols.Sch);
			Flowable eseq = env.lookupVariable(Symbols.SeqSymbol);
			Flowable isegstst = env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(((Sexp)CachedConstants.EmptyText).crossCons(Compound.nil)), null, globals);
			Flowable rtrnst ;

			if(isegstst.getHead()!=(System.Object)Globals.FALSE) {
				rtrnst = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			} else {
				Flowable ekeyzero = env.lookupVariable(Symbols.EqualsSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CachedConstants.ZeroInt).crossCons(Compound.nil)), null, globals);
				Flowable ehandled = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 != null ? CachedConstants.CompoundSlot048 : (CachedConstants.CompoundSlot048 = new Compound(CachedConstants.EventArgsVarName, Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot030 != null ? CachedConstants.CompoundSlot030 : (CachedConstants.CompoundSlot030 = new Compound(CachedConstants.HandledName, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				rtrnst = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.IfSymbol).apply(ekeyzero.crossCons(env.lookupVariable(Symbols.AssignSymbol).apply(ehandled.crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
			}

			return eargs.apply(ecaret.apply(ecframe.crossCons(eseq.apply(rtrnst.crossAppend(env.lookupVariable(Symbols.ExitSubEventKeyPress).apply(Compound.nil, null, globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals); 
		}
		/// <summary>
		/// Binds X to the single argument in a new frame and returns that frame directly. An args
		/// list of any other length yields the empty stream.
		/// </summary>
		public Flowable BindPatternVariable(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			
			if((System.Object)exp!=(System.Object)Compound.nil && (System.Object)exp.cdr==(System.Object)Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.X, (Flowable)exp.car));
				return cframe;
			} else {
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the value bound to X in the adjoined environment, which is the argument given to
		/// apply.
		/// </summary>
		public Flowable LookupBoundVariable(Environment env, Globals globals) {
			
			return env.lookupVariable(Symbols.X);
		}
		#region Custom Closures
		/// <summary>
		/// Matches If(LineIf(), cond, S0…, Seq(S1…, ExitSub())) and binds IfCondition, S0 and S1.
		/// Each step returns a frame, a stream of frames, or the empty stream for no match.
		/// Continuations re-enter through call with the labels built here.
		/// </summary>
		[System.Serializable()]
		public class SegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			public SegmentMatcher(Environment e):base() {
				env = e;
			}
			private Environment env = null;
			/// <summary>
			/// A non-null result from wfeFunctorCheckExpression is treated as an If form whose cdr
			/// is the argument list; null means no match.
			/// </summary>
			public Flowable MatchWrappedArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IfSymbol);
				if(exp!=(System.Object)null) {
					return MatchArgumentList(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must be a LineIf form. Each frame it yields continues through
			/// label 2 with the remaining arguments.
			/// </summary>
			public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil) {
					return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2, new System.Object[] {exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds IfCondition to the next argument whatever its shape. The rest becomes both the
			/// cursor and the start of S0, so S0 begins empty.
			/// </summary>
			public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil) {
					cframe = cframe.addBinding(new Binding(Symbols.IfCondition, (Flowable)exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				return MatchSegmentTail(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Searches for the split where exactly one element remains after S0. With [a, b,
			/// Seq(…)], S0 grows to [a], then [a, b], before Seq(…) is tried as the last element.
			/// </summary>
			public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				Frame beg = cframe;
				Flowable rtrn = null;
				SegmentAtom gsgmnt = new SegmentAtom(iseg, exp) ;
				
				cframe = cframe.addBinding(new Binding(Symbols.S0, (Flowable)gsgmnt));
				while (exp!=Compound.nil) {
					// On success the promise with label 1 resumes past this position from beg, the
					// frame before S0 was bound. The resumed search makes a fresh SegmentAtom, so
					// frames already returned keep their segment end.
					if((rtrn=MatchLastElement(exp,cframe,env,globals))!=KStream.theEmptyStream) return rtrn.interleave(new GenericPromise(this,1, new System.Object[] {exp, iseg, beg, env, globals}));
					
					// setEnd changes the SegmentAtom already bound in cframe, so the S0 binding
					// grows without building a new frame.
					exp = exp.cdr;gsgmnt.setEnd(exp);
				}
				
				// After the loop exp is nil, so this last attempt returns the empty stream.
				return MatchLastElement(exp,cframe,env,globals) ;
			}
			/// <summary>
			/// Succeeds only when exactly one element remains, which forces S0 to hold everything
			/// before the last argument.
			/// </summary>
			public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil && exp.cdr==Compound.nil) {
					return MatchGroupedExpression(exp.car,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The last argument of the If must be a Seq form; its own arguments are then searched
			/// for S1.
			/// </summary>
			public Flowable MatchGroupedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqSymbol);
				if(exp!=(System.Object)null) {
					return MatchGroupedArguments(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchGroupedArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				return MatchRepeatedSegment(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// The same growing-segment search as MatchSegmentTail, binding S1 and resuming through
			/// label 0.
			/// </summary>
			public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				Frame beg = cframe;
				Flowable rtrn = null;
				SegmentAtom gsgmnt = new SegmentAtom(iseg, exp) ;
				
				cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)gsgmnt));
				while (exp!=Compound.nil) {
					if((rtrn=MatchFirstElement(exp,cframe,env,globals))!=KStream.theEmptyStream) return rtrn.interleave(new GenericPromise(this,0, new System.Object[] {exp, iseg, beg, env, globals}));
					
					exp = exp.cdr;gsgmnt.setEnd(exp);
				}
				
				return MatchFirstElement(exp,cframe,env,globals) ;
			}
			public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil && exp.cdr==Compound.nil) {
					return MatchWrappedSegment(exp.car,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchWrappedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ExitSub);
				if(exp!=(System.Object)null) {
					return FinishMatch(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The ExitSub form must have no arguments; the frame built so far is then the match
			/// result.
			/// </summary>
			public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp==Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The LineIf marker must carry no arguments and adds no binding.
			/// </summary>
			public Flowable MatchFunctorHead(Sexp exp ,Frame cframe ,Environment env ,Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LineIf);
				if(exp!=(System.Object)null) {
					return FinishSegmentMatch(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream ;
				}
			}
			public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp==Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Labels 2, 1 and 0 match the GenericInternalFunction and GenericPromise objects
			/// above. The state arrays are read in the order they were created. For label 2, arg is
			/// the frame from the LineIf match.
			/// </summary>
			public override Flowable call(int label, System.Object[] state, Sexp arg) {
				Flowable retvalue = null;
				switch (label) {
					case 2: retvalue = MatchHeadBinding(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
						break;
					case 1: retvalue = MatchSegmentTail(((Compound)state[0]).cdr,((Compound)state[1]),(Frame)state[2],((Environment)state[3]),((Globals)state[4]));
						break;
					case 0: retvalue = MatchRepeatedSegment(((Compound)state[0]).cdr,((Compound)state[1]),(Frame)state[2],((Environment)state[3]),((Globals)state[4]));
						break;
				}
				return retvalue;
			}
			/// <summary>
			/// Entry point used by the matcher list built in MatchFirstPattern.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchWrappedArguments(exp, cframe, env, globals);
			}
		} 
		/// <summary>
		/// Matches If(LineIf(), cond, Seq(S0…, ExitSub()), S1…) and binds IfCondition, S0 and S1.
		/// It uses the same stream and continuation scheme as SegmentMatcher.
		/// </summary>
		[System.Serializable()]
		public class TailSegmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			public TailSegmentMatcher(Environment e):base() {
				env = e;
			}
			private Environment env = null;
			public Flowable MatchPrefixedArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IfSymbol);
				if(exp!=(System.Object)null) {
					return MatchArgumentPair(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil) {
					return MatchHeadFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2, new System.Object[] {exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds IfCondition, then requires the next argument to be a Seq form. Each frame from
			/// that Seq match continues through label 1 with the arguments that follow it.
			/// </summary>
			public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil) {
					cframe = cframe.addBinding(new Binding(Symbols.IfCondition, (Flowable)exp.car));
					exp = exp.cdr;
				} else {
					return KStream.theEmptyStream;
				}
				if(exp!=Compound.nil) {
					return MatchGroupHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1, new System.Object[] {exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
				return BindSegmentVariable(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds S1 to a SegmentAtom running from exp to the end of the list, so every
			/// remaining argument, even none, lands in S1. This step always yields exactly one
			/// frame.
			/// </summary>
			public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				return cframe.addBinding(new Binding(Symbols.S1, (Flowable)new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchGroupHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqSymbol);
				if(exp!=(System.Object)null) {
					return MatchGroupArguments(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchGroupArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				return MatchRepeatedTail(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Grows S0 across the Seq arguments until one element remains, which must be
			/// ExitSub(). It resumes past each success through label 0 from beg.
			/// </summary>
			public Flowable MatchRepeatedTail(Compound exp ,Compound iseg ,Frame cframe ,Environment env ,Globals globals) {
				Frame beg = cframe;
				Flowable rtrn = null;
				SegmentAtom gsgmnt = new SegmentAtom( iseg,  exp);
				cframe =  cframe.addBinding(new Binding(Symbols.S0, (Flowable)gsgmnt));
				while ( exp != Compound.nil )
				{
					if((  rtrn= MatchTailElement( exp ,cframe ,env ,globals )) != KStream.theEmptyStream) return rtrn.interleave(new GenericPromise(this,0,new System.Object[]{exp, iseg, beg, env, globals}));
					exp = exp.cdr;
					gsgmnt.setEnd(exp);
				}
				return MatchTailElement(exp, cframe, env, globals);
			}
			public Flowable MatchTailElement(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp!=Compound.nil && exp.cdr==Compound.nil) {
					return MatchTailFunctor(exp.car,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ExitSub);
				if(exp!=(System.Object)null) {
					return FinishTailMatch(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable FinishTailMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp==Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LineIf);
				if(exp!=(System.Object)null) {
					return FinishHeadMatch(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable FinishHeadMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp==Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Label 2 continues after the LineIf match, label 1 after the Seq match, and label 0
			/// resumes the S0 search.
			/// </summary>
			public override Flowable call(int label, System.Object[] state, Sexp arg) {
				Flowable retvalue = null;
				switch (label) {
					case 2: retvalue = MatchTwoArguments(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
						break;
					case 1: retvalue = MatchSingleArgument(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
						break;
					case 0: retvalue = MatchRepeatedTail(((Compound)state[0]).cdr,((Compound)state[1]),(Frame)state[2],((Environment)state[3]),((Globals)state[4]));
						break;
				}
				return retvalue;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchPrefixedArguments(exp, cframe, env, globals);
			}
		} 
		/// <summary>
		/// Accepts only an ExitSub form with no arguments and binds nothing, so the frame passed in
		/// is the sole result.
		/// </summary>
		[System.Serializable()]
		public class EndMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			public EndMatcher(Environment e):base() {
				env = e;
			}
			private Environment env = null;
			public Flowable MatchEndExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ExitSub);
				if(exp!=(System.Object)null) {
					return MatchEndArguments(((Compound)exp).cdr,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEndArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(exp==Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchEndExpression(exp ,cframe , env , globals);
			}
		} 
		#endregion
		#endregion
	}
}

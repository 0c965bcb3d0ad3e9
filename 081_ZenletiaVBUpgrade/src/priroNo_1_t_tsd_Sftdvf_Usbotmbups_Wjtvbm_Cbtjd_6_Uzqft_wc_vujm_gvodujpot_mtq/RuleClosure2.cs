/*
 * Runs one of four pattern-matching rules, chosen by closureid, that test or rewrite
 * enumerator-related declarations. apply matches the argument list against the chosen rule's
 * pattern. The match yields either the empty stream or frames of bindings. The rule's body then
 * runs in the closure environment extended with the first frame or, for rules 1 and 2 under
 * CallXOperator, with every frame. Alternatives and segment splits are produced lazily:
 * GenericPromise and GenericInternalFunction objects pack their inputs into a state array and come
 * back through call, whose label selects the continuation. A failed match yields the empty stream
 * for CallXOperator, the expression itself when it is a SymbolAtom, and an
 * OutOfTheLanguageException otherwise.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	[Serializable()]
	public class RuleClosure2:ClosureAtom {
		
		/// <summary>
		/// Selects the rule run by apply: 3 rewrites an enumerator body, 2 evaluates CheckGuard, 1
		/// returns TRUE and 0 returns FALSE. getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not used. Only the environment reaches the base class, and apply
		/// and call read it back through the inherited env field.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// exp acts as both the mode flag and the fallback value. Under CallXOperator, rules 1 and
		/// 2 yield a stream over all matches; otherwise only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null, candidateResult = null;
			switch (closureid) {
				case 3:
					// Rule 3 needs exactly two arguments. On success the first frame supplies
					// ResultantBody and ResultantCompleteDecl to EvaluateBody.
					candidateResult = BindPair(args, env, globals);
					if (candidateResult!=KStream.theEmptyStream) {
						result = EvaluateBody(env.adjoin(candidateResult.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
				case 2:
					// Rule 2 accepts arguments of the form (type, NewEnumName, attributes), where
					// type is one of the four forms tried by MatchFirstItem.
					candidateResult = MatchPairs(args, env, globals);
					if (candidateResult!=KStream.theEmptyStream) {
						if (exp!=Symbols.CallXOperator) {
							result = CheckGuard(env.adjoin(candidateResult.getHead()), globals);
						} else {
							// Each candidate frame runs through CheckGuard via label 7, so the
							// result is a stream with one guard value per match instead of a
							// single value.
							result = candidateResult.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					} else {
						result = KStream.theEmptyStream;
					}
					break;
				case 1:
					// Rule 1 accepts arguments of the form (anything, string whose last eight
					// characters pass MatchEightForms, attributes).
					candidateResult = ExpandForms(args, env, globals);
					if (candidateResult!=KStream.theEmptyStream) {
						if (exp!=Symbols.CallXOperator) {
							result = ReturnTrue(env.adjoin(candidateResult.getHead()), globals);
						} else {
							// Label 2 maps every matching frame to TRUE.
							result = candidateResult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					} else {
						result = KStream.theEmptyStream;
					}
					break;
				case 0:
					// Rule 0 accepts any three arguments and always answers FALSE.
					candidateResult = BindThreeForms(args, env, globals);
					if (candidateResult!=KStream.theEmptyStream) {
						result = ReturnFalse(env.adjoin(candidateResult.getHead()), globals);
					} else {
						result = KStream.theEmptyStream;
					}
					break;
			}
			// Common failure handling for all four rules: the case branches only mark the failure,
			// and this block chooses the real fallback. For example, rule 0 given two arguments
			// returns exp when exp is a SymbolAtom.
			if (candidateResult==KStream.theEmptyStream) {
				if (exp==Symbols.CallXOperator) {
					result = KStream.theEmptyStream;
				} else {if (exp is SymbolAtom) {
					result = exp; } else {throw new OutOfTheLanguageException(exp);}
				}			
			}
			return result;
		}
		/// <summary>
		/// Builds an instance with the same closureid over the given environment, so the copy runs
		/// the same rule against other bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure2(closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatcher. Promises (labels 9, 5, 4, 3, 0) hold all their inputs in state
		/// and ignore arg. Internal functions (labels 8, 7, 6, 2, 1) receive the frame from an
		/// earlier match step as arg. The casts must follow the order in which the creating code
		/// packed the state array.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 9:
					// Resumes the segment scan one element further on. S1 is rebuilt from iseg on
					// the original frame, so bindings from the earlier position are not carried
					// over.
					result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					// The element at the split has matched; the rest of the sequence is now bound
					// as S2.
					result = MatchSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					// Uses the closure's own env, not one from state. The extended environment is
					// stored in the static InternalFunction.addjoinresult before the guard runs.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = CheckGuard(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchTwoItems((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					// Second alternative for rule 2's first argument, interleaved with promise 4.
					// Promise 4 in turn interleaves the third alternative with promise 3, so all
					// four accepted forms are reached lazily.
					result = MatchStar((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					break;
				case 4:
					result = MatchOptional((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					break;
				case 3:
					result = MatchItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					result = BindFirstForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = BindCharSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Needs exactly two arguments: (body, decl) binds ResultantBody to body and
		/// ResultantCompleteDecl to decl. Any other length fails.
		/// </summary>
		public Flowable BindPair(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(Symbols.ResultantBody, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ResultantCompleteDecl, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals) {
			// Each forceAllSolutions call forces the lazy operation to run now, before later steps
			// read the environment or the interfaces manager.
			env.setVariable(Symbols.CurrentSubName, (Flowable)UpgradeSymbols.GetEnumeratorName).forceAllSolutions();
			// Registers the IEnumerable type with AddToImplementsIncluded. Its argument list is
			// built once and cached in CompoundSlot24; the other CompoundSlot fields work the same
			// way.
			MUtils.the_sexecuting(Symbols.AddToImplementsIncluded, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.TypeSymbol).apply((Compound)(UpgradeSymbols.CompoundSlot24!=null?UpgradeSymbols.CompoundSlot24:(UpgradeSymbols.CompoundSlot24=new Compound(UpgradeSymbols.IEnumerableTypeName, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Removes, through RemoveInfo, the declaration InterfaceSubDecl(Segment(),
			// Type(IUnknownName), NewEnumName, ArgList(), FALSE).
			MUtils.the_sexecuting(Symbols.RemoveInfo, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.InterfaceSubDeclSymbol).apply(env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.TypeSymbol).apply((Compound)(UpgradeSymbols.CompoundSlot23!=null?UpgradeSymbols.CompoundSlot23:(UpgradeSymbols.CompoundSlot23=new Compound(UpgradeSymbols.IUnknownName, Compound.nil))), null, globals).crossCons(UpgradeSymbols.NewEnumName.crossCons(env.lookupVariable(Symbols.ArgListSymbol).apply(Compound.nil, null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Overwrites ResultantBody with the EvaluateHead rewrite, and the return expression
			// below reads this updated value.
			env.setVariable(Symbols.ResultantBody, EvaluateHead(env, globals)).forceAllSolutions();
			// Builds Seq(first, BlankLine(Code1), VbSubDecl(...)). first is Rem of the complete
			// declaration when ApplyCodeImprovements is FALSE, and an empty Seq otherwise. The sub
			// declaration arguments are Segment(PublicModifier), Constructor(IEnumeratorTypeName),
			// the GetEnumeratorName string, an empty Segment,
			// Segment(IEnumerableGetEnumeratorName), and the body passed through ChangeEnumerator
			// and then RemoveEnumeratorCasting.
			return env.lookupVariable(Symbols.SeqMarker).apply((env.lookupVariable(Symbols.ApplyCodeImprovements).getHead()==Globals.FALSE?env.lookupVariable(Symbols.RemMarker).apply(env.lookupVariable(Symbols.ResultantCompleteDecl).crossCons(Compound.nil), null, globals):env.lookupVariable(Symbols.SeqMarker).apply(Compound.nil, null, globals)).crossCons(env.lookupVariable(Symbols.BlankLineMarker).apply((Compound)(UpgradeSymbols.CompoundSlot22!=null?UpgradeSymbols.CompoundSlot22:(UpgradeSymbols.CompoundSlot22=new Compound(UpgradeSymbols.Code1, Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.VbSubDeclMarker).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.PublicModifierMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ConstructorMarker).apply((Compound)(UpgradeSymbols.CompoundSlot21!=null?UpgradeSymbols.CompoundSlot21:(UpgradeSymbols.CompoundSlot21=new Compound(UpgradeSymbols.IEnumeratorTypeName, Compound.nil))), null, globals).crossCons(((StringAtom)(UpgradeSymbols.GetEnumeratorName)).crossCons(env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Segment).apply((Compound)(UpgradeSymbols.CompoundSlot20!=null?UpgradeSymbols.CompoundSlot20:(UpgradeSymbols.CompoundSlot20=new Compound(UpgradeSymbols.IEnumerableGetEnumeratorName, Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.RemoveEnumeratorCasting).apply(env.lookupVariable(Symbols.ChangeEnumerator).apply(env.lookupVariable(Symbols.ResultantBody).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Tries two alternatives in order. If the body is a Seq holding an UpgradeTodoMarker
		/// element whose first argument equals Code1067, the leftmost such element is dropped by
		/// joining S1 and S2. Otherwise the body comes back unchanged through X. Example: Seq(a,
		/// UpgradeTodo(Code1067, m), b) gives Seq(a, b).
		/// </summary>
		public Flowable EvaluateHead(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(Symbols.ResultantBody).getHead();
			Flowable candidate = null;
			Frame cframe = PairFrame.nil;
			if ((candidate = MatchHead(expr, cframe, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin(candidate.getHead());
				return env.lookupVariable(Symbols.SeqMarker).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)), null, globals);
			}
			if ((candidate = AddResultFrame(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
				env = env.adjoin(candidate.getHead());
				return env.lookupVariable(Symbols.X);
			}
			throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}
		
		/// <summary>
		/// Always binds X to the whole expression, serving as the catch-all branch of EvaluateHead.
		/// </summary>
		public Flowable AddResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.X, (Flowable)expr));
			return cframe;
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqMarker))!=null) {
				return MatchTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the sequence into a prefix S1 and the element at exp. segAtom spans iseg up to
		/// exp, and its end moves forward each turn, so S1 grows one element at a time, starting
		/// empty. At the first position where MatchElements succeeds, those matches are interleaved
		/// with promise 9, which resumes one step later. For (a, T, b), position 0 fails on a and
		/// position 1 matches T with S1 = (a).
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframeInit = cframe;
			Flowable candidateBjsComp;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segAtom));
			while (exp!=Compound.nil) {
			candidateBjsComp = MatchElements(exp, cframe, env, globals);
			if (candidateBjsComp!=KStream.theEmptyStream) {
				return candidateBjsComp.interleave(new GenericPromise(this, 9, exp, iseg, cframeInit, env, globals));
			}
				exp = exp.cdr;
				segAtom.setEnd(exp);
			} // while
			// Reached only when no element matched; exp is nil here, so MatchElements returns the
			// empty stream.
			return MatchElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element as a tagged form, then hands each resulting frame to label 8,
		/// which binds exp.cdr as S2.
		/// </summary>
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				return MatchTagged(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 8, 
					
					exp.cdr,
					env,
					globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 covers everything from exp to the end of the list. iseg is not used.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the expression has the UpgradeTodoMarker
		/// functor. On success its result is read as a Compound whose cdr holds the arguments.
		/// </summary>
		public Flowable MatchTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.UpgradeTodoMarker))!=null) {
				return MatchAfterTag(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must equal Code1067. The remaining arguments, possibly none, are
		/// bound as Ewi.
		/// </summary>
		public Flowable MatchAfterTag(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil&&exp.car.equalp(UpgradeSymbols.Code1067)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Ewi, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The first argument goes through the alternatives of MatchFirstItem. Each resulting frame
		/// passes, with the rest of the list, to MatchTwoItems via label 6. Empty arguments fail at
		/// once.
		/// </summary>
		public Flowable MatchPairs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp!=Compound.nil) {
				return MatchFirstItem(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 6, 
					
					exp.cdr,
					env,
					globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two elements must remain, NewEnumName first. The second becomes Attributes, so
		/// rule 2 as a whole takes three arguments.
		/// </summary>
		public Flowable MatchTwoItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==2) {
				if (!exp.car.equalp(UpgradeSymbols.NewEnumName)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Attributes, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries Type(IEnumVariantName) directly and defers the other three forms to promise 5.
		/// Every alternative starts from the same cframeInit.
		/// </summary>
		public Flowable MatchFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframeInit = cframe;
			Flowable candidateBjsComp;
			candidateBjsComp = MatchHeadPair(exp, cframe, env, globals);
			return candidateBjsComp.interleave(new GenericPromise(this, 5, exp, cframeInit, env, globals));
		}
		
		/// <summary>
		/// Fourth alternative: an Object form with no arguments.
		/// </summary>
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSymbolHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Third alternative: a Variant form with no arguments.
		/// </summary>
		public Flowable MatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchNilHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second alternative: a Type form whose only argument equals IUnknownName.
		/// </summary>
		public Flowable MatchStar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSymbolTail(exp, cframe, env, globals);
		}
		
		public Flowable MatchSymbolHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ObjectSymbol))!=null) {
				return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when nothing follows the functor, and returns the frame unchanged.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNilHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VariantSymbol))!=null) {
				return MatchNilEnd(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNilEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSymbolTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol))!=null) {
				return MatchSingleTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument, so Type(IUnknownName, x) fails.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(UpgradeSymbols.IUnknownName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchHeadPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol))!=null) {
				return MatchPairTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument, equal to IEnumVariantName.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(UpgradeSymbols.IEnumVariantName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns FALSE when Equal(GetHash(CurrentModuleName, ClassModules), TRUE) yields FALSE.
		/// Otherwise it returns SegmentIncludes of VbAttribute(Id(NewEnumName), VbUserMemIdName,
		/// CodeMinus4) against the bound Attributes. Attributes comes from the frame adjoined by
		/// apply or by label 7.
		/// </summary>
		public Flowable CheckGuard(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(env.lookupVariable(Symbols.ClassModules).crossCons(Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(Symbols.SegmentIncludes).apply(env.lookupVariable(Symbols.VbAttributeSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply((Compound)(UpgradeSymbols.CompoundSlot25!=null?UpgradeSymbols.CompoundSlot25:(UpgradeSymbols.CompoundSlot25=new Compound(UpgradeSymbols.NewEnumName, Compound.nil))), null, globals).crossCons(UpgradeSymbols.VbUserMemIdName.crossCons(UpgradeSymbols.CodeMinus4.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.Attributes).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Ignores the first argument; the second must be a string. Each frame from the string
		/// match passes, with the list after the string, to BindFirstForm via label 1.
		/// </summary>
		public Flowable ExpandForms(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp!=Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp!=Compound.nil) {
				return MatchStringAtom(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 1, 
					
					exp.cdr,
					env,
					globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain, and it is bound as Attributes.
		/// </summary>
		public Flowable BindFirstForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.Attributes, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Non-string arguments fail; strings are matched character by character through
		/// toCharList.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindCharSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same scan as MatchSegments, over characters: S is the prefix before the current
		/// position, and promise 0 resumes one character later. MatchEightForms needs exactly eight
		/// characters left, so only the last eight can match. For a ten-character string, positions
		/// 0 and 1 fail on length, and position 2 tests the final eight with S holding the first
		/// two.
		/// </summary>
		public Flowable BindCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframeInit = cframe;
			Flowable candidateBjsComp;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S, (Flowable)segAtom));
			while (exp!=Compound.nil) {
			candidateBjsComp = MatchEightForms(exp, cframe, env, globals);
			if (candidateBjsComp!=KStream.theEmptyStream) {
				return candidateBjsComp.interleave(new GenericPromise(this, 0, exp, iseg, cframeInit, env, globals));
			}
				exp = exp.cdr;
				segAtom.setEnd(exp);
			} // while
			return MatchEightForms(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the eight remaining characters, in order, with the UpgradeSymbols constants
		/// from UnderscoreChar to LowerMChar. The first mismatch fails, and a full match returns
		/// the frame unchanged.
		/// </summary>
		public Flowable MatchEightForms(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length()==8) {
				if (!exp.car.equalp(UpgradeSymbols.UnderscoreChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.UpperNChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.LowerEChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.LowerWChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.UpperEChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.LowerNChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.LowerUChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				if (!exp.car.equalp(UpgradeSymbols.LowerMChar)) {
				return KStream.theEmptyStream;
				} else {
				exp = exp.cdr;
				return cframe;
				}
				}
				}
				}
				}
				}
				}
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Value of rule 1 for each match; the environment is ignored.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Any three arguments match. The Type, Name and Attributes bindings are not read by
		/// ReturnFalse.
		/// </summary>
		public Flowable BindThreeForms(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length()==3) {
				cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Attributes, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Value of rule 0; the environment is ignored.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals) {
			return Globals.FALSE;
		}
	}
}

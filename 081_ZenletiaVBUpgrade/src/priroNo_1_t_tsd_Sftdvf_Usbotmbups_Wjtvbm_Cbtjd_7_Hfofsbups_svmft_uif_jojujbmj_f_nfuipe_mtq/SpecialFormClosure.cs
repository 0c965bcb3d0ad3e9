/*
 * Produces the ordered, commented output for one form in a rule-driven translator. A five-argument
 * body binds the form name, its control-creation statements and its property, call and event
 * segments, then visits each control creation and takes that control's statements out of shared
 * working segments. Each control that claims statements gets a banner of three comment lines
 * followed by its properties, calls and events; whatever no control claimed comes after a banner
 * for the form. apply dispatches on closureid to six bodies, each of which first binds its
 * arguments into a fresh frame and fails on an arity mismatch, while two pairs of bodies tag
 * statements with a running counter as Epair terms and strip those tags again.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq {
    using System;
    using Zenletia.VBUpgrade;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// A closure atom whose behaviour is chosen by closureid, so one class carries several small
	/// bodies that share the environment it was built with.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure : ClosureAtom {
		
		/// <summary>
		/// Requires exactly five arguments and binds them in order to FormName, ControlsNew,
		/// PropertiesSet, CallsSet and EventHandlers. Any other count returns the empty stream,
		/// which apply treats as a failed binding. Each nested cast walks cdr one more step,
		/// reaching the second through fifth elements.
		/// </summary>
		public Flowable BindFiveOperands(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 5)  {
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.FormName, (Flowable)exp.car))));
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.ControlsNew, ((Flowable)((Compound)(((Compound)exp.cdr))).car)))));
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.PropertiesSet, ((Flowable)((Compound)(((Compound)((Compound)(((Compound)exp.cdr))).cdr))).car)))));
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.CallsSet, ((Flowable)((Compound)(((Compound)((Compound)(((Compound)((Compound)(((Compound)exp.cdr))).cdr))).cdr))).car)))));
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.EventHandlers, ((Flowable)((Compound)(((Compound)((Compound)(((Compound)((Compound)(((Compound)((Compound)(((Compound)exp.cdr))).cdr))).cdr))).cdr))).car)))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Copies the three input segments into PropertiesRest, CallsRest and EventsRest, which
		/// serve as shared working sets. Mapping a closure-5 instance over ControlsNew runs
		/// EvaluateLoop once per control, and each matched control removes what it claims from
		/// these sets. forceAllSolutions makes the map finish before the result is built, so the
		/// later reads of the working sets see only unclaimed statements.
		/// </summary>
		public Flowable RunQuintBody(Environment env, Globals globals)  {
			((Sexp)env.defineVariable(SymbolCatalog.PropertiesRest,env.lookupVariable(SymbolCatalog.PropertiesSet))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CallsRest,env.lookupVariable(SymbolCatalog.CallsSet))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EventsRest,env.lookupVariable(SymbolCatalog.EventHandlers))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AllPropertiesOrdered,env.lookupVariable(SymbolCatalog.MapSegment).apply((new SpecialFormClosure(5, env, globals)).crossCons((env.lookupVariable(SymbolCatalog.ControlsNew)).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			Flowable result;
			// Result order: the flattened per-control output, a CommentLine of SpaceAtom, a
			// CommentLine of the form name (SpaceAtom is prepended through StringAppend when
			// GenerateCsharp is not FALSE), another CommentLine of SpaceAtom, then the leftovers.
			// Properties and calls are ordered with AddStatementCounter attached and
			// RemoveStatementCounter applied afterwards; events go through OrderEvents alone.
			result = env.lookupVariable(SymbolCatalog.Segment).apply(
				env.lookupVariable(SymbolCatalog.SegmentFlatten).apply((env.lookupVariable(SymbolCatalog.AllPropertiesOrdered)).crossCons(Compound.nil), (Flowable)null, globals).crossAppend(
					env.lookupVariable(SymbolCatalog.CommentLine).apply((TokenTable.CompoundCache03 ?? (TokenTable.CompoundCache03 = new Compound((Sexp)TokenTable.SpaceAtom, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(
						((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.CommentLine).apply((env.lookupVariable(SymbolCatalog.FormName)).crossCons(Compound.nil), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.CommentLine).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)TokenTable.SpaceAtom).crossCons((env.lookupVariable(SymbolCatalog.FormName)).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).crossCons(
							env.lookupVariable(SymbolCatalog.CommentLine).apply((TokenTable.CompoundCache03 ?? (TokenTable.CompoundCache03 = new Compound((Sexp)TokenTable.SpaceAtom, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.RemoveStatementCounter).apply(env.lookupVariable(SymbolCatalog.OrderProperties).apply((env.lookupVariable(SymbolCatalog.AddStatementCounter).apply((env.lookupVariable(SymbolCatalog.PropertiesRest)).crossCons(Compound.nil), (Flowable)null, globals)).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossAppend(
									env.lookupVariable(SymbolCatalog.RemoveStatementCounter).apply(env.lookupVariable(SymbolCatalog.OrderProperties).apply((env.lookupVariable(SymbolCatalog.AddStatementCounter).apply((env.lookupVariable(SymbolCatalog.CallsRest)).crossCons(Compound.nil), (Flowable)null, globals)).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossAppend(
										env.lookupVariable(SymbolCatalog.OrderEvents).apply((env.lookupVariable(SymbolCatalog.EventsRest)).crossCons(Compound.nil), (Flowable)null, globals).crossAppend(Compound.nil))))))),
				(Flowable)null, globals);
			return result;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list (non-empty, with a nil cdr), binding that element
		/// to ControlNew; an empty or longer list gives the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				frame  = (Frame)(frame.addBinding((new Binding(SymbolCatalog.ControlNew, ((Flowable)((Compound)(((Compound)exp))).car)))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 5, run once for each element of ControlsNew.
		/// </summary>
		public Flowable ResumeEvaluation(Environment env, Globals globals)  {
			return EvaluateLoop(env, globals);
		}
		
		/// <summary>
		/// Tests whether ControlNew has the shape Assign(Dot(me, Id(name)), New(type, params...)).
		/// On a match, the frame holding Me, ControlName, Type and Params is adjoined and
		/// AdvanceLoopStep does the work. Any other statement yields an empty Segment and leaves
		/// the working sets untouched.
		/// </summary>
		public Flowable EvaluateLoop(Environment env, Globals globals)  {
			Sexp control = env.lookupVariable(SymbolCatalog.ControlNew).getHead();
			Flowable frames = null;
			Frame frame = PairFrame.nil;
			// Only the head of the frame stream is used, so at most one match is taken per
			// control.
			if ((frames = MatchCallExpression(control, frame, env, globals)) != KStream.theEmptyStream)  {
				env = env.adjoin((Frame)(object)(frames).getHead());
				return AdvanceLoopStep(env, globals);
			}
			// The fallback adjoins an empty frame, which adds no bindings before the empty Segment
			// is built.
			frames = PairFrame.nil;
			env = env.adjoin((Frame)(object)(frames).getHead());
			return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable)null, globals);
		}
		
		/// <summary>
		/// Selects this control's properties and calls with OrderPropertiesForThisControl and its
		/// events with OrderEventsForThisControl, each keyed by ControlName. After each selection,
		/// SegmentMinus subtracts it from its working set, so a statement claimed here cannot be
		/// claimed by a later control or appear again among the leftovers that RunQuintBody emits.
		/// </summary>
		public Flowable AdvanceLoopStep(Environment env, Globals globals)  {
			((Sexp)env.defineVariable(SymbolCatalog.PropsOrdered,env.lookupVariable(SymbolCatalog.OrderPropertiesForThisControl).apply((env.lookupVariable(SymbolCatalog.ControlName)).crossCons((env.lookupVariable(SymbolCatalog.PropertiesRest)).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// setVariable, unlike the defineVariable used for PropsOrdered, writes to the existing
			// PropertiesRest binding that RunQuintBody defined. That is how the removal carries
			// over to later controls.
			env.setVariable(SymbolCatalog.PropertiesRest,env.lookupVariable(SymbolCatalog.SegmentMinus).apply((env.lookupVariable(SymbolCatalog.PropertiesRest)).crossCons((env.lookupVariable(SymbolCatalog.PropsOrdered)).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CallsOrdered,env.lookupVariable(SymbolCatalog.OrderPropertiesForThisControl).apply((env.lookupVariable(SymbolCatalog.ControlName)).crossCons((env.lookupVariable(SymbolCatalog.CallsRest)).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.CallsRest,env.lookupVariable(SymbolCatalog.SegmentMinus).apply((env.lookupVariable(SymbolCatalog.CallsRest)).crossCons((env.lookupVariable(SymbolCatalog.CallsOrdered)).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EventsOrdered,env.lookupVariable(SymbolCatalog.OrderEventsForThisControl).apply((env.lookupVariable(SymbolCatalog.ControlName)).crossCons((env.lookupVariable(SymbolCatalog.EventsRest)).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.EventsRest,env.lookupVariable(SymbolCatalog.SegmentMinus).apply((env.lookupVariable(SymbolCatalog.EventsRest)).crossCons((env.lookupVariable(SymbolCatalog.EventsOrdered)).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			Flowable result;
			// The banner is left out only when all three selections are empty. The nested
			// conditional yields FALSE as soon as one selection is non-empty. For example, a
			// control with no properties or calls but one event still gets its three comment
			// lines, followed by that single event.
			result = env.lookupVariable(SymbolCatalog.Segment).apply(
				((((env.lookupVariable(SymbolCatalog.EmptySegmentP).apply((env.lookupVariable(SymbolCatalog.PropsOrdered)).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) ? ((env.lookupVariable(SymbolCatalog.EmptySegmentP).apply((env.lookupVariable(SymbolCatalog.CallsOrdered)).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EmptySegmentP).apply((env.lookupVariable(SymbolCatalog.EventsOrdered)).crossCons(Compound.nil), (Flowable)null, globals)) : Globals.FALSE).getHead() != Globals.FALSE)
					? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable)null, globals)
					: env.lookupVariable(SymbolCatalog.Segment).apply(
						env.lookupVariable(SymbolCatalog.CommentLine).apply((TokenTable.CompoundCache03 ?? (TokenTable.CompoundCache03 = new Compound((Sexp)TokenTable.SpaceAtom, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(
							((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.CommentLine).apply((env.lookupVariable(SymbolCatalog.ControlName)).crossCons(Compound.nil), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.CommentLine).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)TokenTable.SpaceAtom).crossCons((env.lookupVariable(SymbolCatalog.ControlName)).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).crossCons(
								env.lookupVariable(SymbolCatalog.CommentLine).apply((TokenTable.CompoundCache03 ?? (TokenTable.CompoundCache03 = new Compound((Sexp)TokenTable.SpaceAtom, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil))),
						(Flowable)null, globals)
				).crossAppend(env.lookupVariable(SymbolCatalog.PropsOrdered).crossAppend(env.lookupVariable(SymbolCatalog.CallsOrdered).crossAppend(env.lookupVariable(SymbolCatalog.EventsOrdered).crossAppend(Compound.nil)))),
				(Flowable)null, globals);
			return result;
		}
		
		/// <summary>
		/// Outermost pattern level: wfeFunctorCheckExpression returns null unless exp is an Assign
		/// term, and the Assign operands then go to MapOverArguments.
		/// </summary>
		public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Assign)) != null)  {
				return MapOverArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first Assign operand as a Dot term, then flatmaps each resulting frame
		/// through call label 0. The remaining operands, env and globals are passed as state so
		/// that BindFirstArgument can match the right-hand side. An Assign with no operands fails
		/// here.
		/// </summary>
		public Flowable MapOverArguments(Compound exp, Frame cframe, Environment env, Globals globals)  {
			if (exp != Compound.nil)  {
				return (MatchPrefixExpression(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reached through call label 0. It requires exactly one remaining operand, so an Assign
		/// with one operand or with more than two fails, and it matches that operand as a New term.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)  {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				return MatchSegmentExpression(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a New term; its operands go on to BindSegmentArguments with the frame built
		/// so far.
		/// </summary>
		public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.New)) != null)  {
				return BindSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first New operand to Type and passes the rest to BindRestSegment; a New with
		/// no operands fails. For New(T, a, b), Type is T and Params covers (a b).
		/// </summary>
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)  {
			object temp;
			if (!(exp == Compound.nil))  {
				cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.Type, (Flowable)exp.car))));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			temp = BindRestSegment(exp, exp, cframe, env, globals);
			return (Flowable)temp;
		}
		
		/// <summary>
		/// Always succeeds, binding Params to a SegmentAtom that runs from exp to nil, so a New
		/// with only a type yields an empty Params.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)  {
			cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)))));
			return (Flowable)cframe;
		}
		
		/// <summary>
		/// Accepts only a Dot term, which is the left-hand side of the Assign.
		/// </summary>
		public Flowable MatchPrefixExpression(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot)) != null)  {
				return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two Dot operands. The first is bound to Me with no check on its shape;
		/// the second must match Id. A Dot with one operand or with three fails.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)  {
			bool noMatch = exp == Compound.nil;
			if (!(noMatch))  {
				cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.Me, (Flowable)exp.car))));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			noMatch = ((exp == Compound.nil) || exp.cdr != Compound.nil);
			if (!(noMatch))  {
				return MatchTailExpression(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only an Id term, whose operands go to BindTailOperand.
		/// </summary>
		public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id)) != null)  {
				return BindTailOperand(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Id must have exactly one operand. It becomes ControlName, the key AdvanceLoopStep
		/// uses to select this control's statements.
		/// </summary>
		public Flowable BindTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)  {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.ControlName, (Flowable)exp.car))));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body binding for closure 2: exactly one argument, bound to Stats.
		/// </summary>
		public Flowable BindOneOperand(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				frame = (Frame)(frame.addBinding((new Binding(SymbolCatalog.Stats, (Flowable)exp.car))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Maps a closure-3 instance over Stats, replacing each Epair-tagged statement with its
		/// statement part. This reverses the tagging done by closure 0.
		/// </summary>
		public Flowable ApplyAppendClosure(Environment env, Globals globals)  {
			return env.lookupVariable(SymbolCatalog.MapSegment).apply((new SpecialFormClosure(3, env, globals)).crossCons((env.lookupVariable(SymbolCatalog.Stats)).crossCons(Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Closure 3 accepts exactly one argument, one element of the mapped segment, and binds it
		/// to Stat.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				frame = (Frame)(frame.addBinding((new Binding(SymbolCatalog.Stat, ((Flowable)((Compound)(((Compound)exp))).car)))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RunAlternateBody(Environment env, Globals globals)  {
			return RunAlternateBodyOrNil(env, globals);
		}
		
		/// <summary>
		/// Returns St when Stat is an Epair with exactly two operands, and returns Stat unchanged
		/// otherwise, so untagged statements pass through. For example, Epair(s, 3) becomes s.
		/// </summary>
		public Flowable RunAlternateBodyOrNil(Environment env, Globals globals)  {
			Sexp stat = env.lookupVariable(SymbolCatalog.Stat).getHead();
			Flowable frames = null;
			Frame frame = PairFrame.nil;
			if ((frames = MatchAlternateExpression(stat, frame, env, globals)) != KStream.theEmptyStream)  {
				env = env.adjoin((Frame)(object)(frames).getHead());
				return env.lookupVariable(SymbolCatalog.St);
			}
			frames = PairFrame.nil;
			env = env.adjoin((Frame)(object)(frames).getHead());
			return env.lookupVariable(SymbolCatalog.Stat);
		}
		
		/// <summary>
		/// Accepts only an Epair term; any other Stat makes the caller return the statement as it
		/// is.
		/// </summary>
		public Flowable MatchAlternateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)  {
				return BindTwoAlternates(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds St and Counter from the two Epair operands. Any other operand count fails, and the
		/// statement is then returned unchanged.
		/// </summary>
		public Flowable BindTwoAlternates(Compound exp, Frame cframe, Environment env, Globals globals)  {
			if (exp.Length() == 2)  {
				cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.St, (Flowable)exp.car))));
				exp = exp.cdr;
				cframe = (Frame)(cframe.addBinding((new Binding(SymbolCatalog.Counter, ((Flowable)((Compound)(((Compound)exp))).car)))));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body binding for closure 0: exactly one argument, bound to Stats.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				frame = (Frame)(frame.addBinding((new Binding(SymbolCatalog.Stats, (Flowable)exp.car))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines a fresh Counter at MinusOneAtom in this call's environment and maps closure-1
		/// instances created with that environment over Stats. All of them therefore share this
		/// Counter, and numbering restarts with each call. Taking those atoms as -1 and 1,
		/// statements (a b c) become Epair(a, 0), Epair(b, 1) and Epair(c, 2), in the order
		/// MapSegment calls the closure.
		/// </summary>
		public Flowable RunIncrementStep(Environment env, Globals globals)  {
			((Sexp)env.defineVariable(SymbolCatalog.Counter,(Flowable)(TokenTable.MinusOneAtom))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.MapSegment).apply((new SpecialFormClosure(1, env, globals)).crossCons((env.lookupVariable(SymbolCatalog.Stats)).crossCons(Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Closure 1 accepts exactly one argument, a single statement, and binds it to Stat.
		/// </summary>
		public Flowable BindCounterArgument(Compound exp, Environment env, Globals globals)  {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))  {
				frame = (Frame)(frame.addBinding((new Binding(SymbolCatalog.Stat, (Flowable)exp.car))));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Adds OneAtom to Counter through setVariable before pairing. The increment therefore
		/// updates the Counter defined by RunIncrementStep, and each statement gets the next value.
		/// </summary>
		public Flowable AdvanceCounter(Environment env, Globals globals)  {
			env.setVariable(SymbolCatalog.Counter,env.lookupVariable(SymbolCatalog.Plus).apply((env.lookupVariable(SymbolCatalog.Counter)).crossCons(((Sexp)TokenTable.OneAtom).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Epair).apply((env.lookupVariable(SymbolCatalog.Stat)).crossCons((env.lookupVariable(SymbolCatalog.Counter)).crossCons(Compound.nil)), (Flowable)null, globals);
		}
		
		#region GENERICCLOSURE_MEMBERS
		/// <summary>
		/// Selects the body apply runs. The closures created inside this class use ids 5, 3 and 1.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. For label 0, state holds the remaining
		/// Assign operands, env and globals, and arg is a frame from the Dot match. Any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable temp = null;
			switch (label) {
			
			case 0: {
					object callResult = BindFirstArgument(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
					temp = ((callResult != null)?((Flowable)callResult):null);
				} break;
			}
			return temp;
		}
		/// <summary>
		/// Binds args into a new frame for the chosen body and runs that body in env extended by
		/// the frame. An empty-stream binding skips the body and falls through to the failure
		/// handling below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable eval = null;
			
			switch (closureid) {
			
			case 5: {
					eval = BindSingleOperand(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = ResumeEvaluation(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			
			case 3: {
					eval = BindTwoOperands(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = RunAlternateBody(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			
			case 1: {
					eval = BindCounterArgument(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = AdvanceCounter(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			
			case 4: {
					eval = BindFiveOperands(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = RunQuintBody(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			
			case 2: {
					eval = BindOneOperand(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = ApplyAppendClosure(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			
			case 0: {
					eval = BindSingleArgument(args, env, globals);
					if (!(eval == KStream.theEmptyStream))  {
						result = RunIncrementStep(env.adjoin((Frame)(object)eval.getHead()), globals);
					}
				} break;
			}
			// When binding failed: returns the empty stream if exp is CallXOperator, returns exp
			// itself if it is a SymbolAtom, and otherwise throws OutOfTheLanguageException.
			if (!(eval == KStream.theEmptyStream))  {
			} else {
				if (exp == SymbolCatalog.CallXOperator)  {
					result = (KStream.theEmptyStream);
				} else {
					if ((exp is SymbolAtom))  {
						result = (exp);
					} else {
						throw new OutOfTheLanguageException(exp); //should not happen
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same body to another environment. Passing null for globals is harmless
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure(closureid, env, null);
		}
		#endregion
	
	}
	
}

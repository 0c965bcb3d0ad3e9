/*
 * Implements a closure that rewrites s-expression forms, with its behaviour chosen by closureid in
 * apply. Ids 0 and 3 check the argument count, bind the arguments in a fresh frame and call a
 * function looked up in the environment. Ids 1 and 2 pattern-match a (name type eventArgs form)
 * list and rebuild it into a new expression. Matching yields streams of frames: the nested matcher
 * classes are plugged into MatchSchArgs, and the expansion methods read the bindings back through
 * env.adjoin. When nothing matches, apply returns an empty stream under CallXOperator, returns a
 * symbol unchanged, or throws.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Each instance holds the environment passed to the base constructor and a closureid that
	/// selects one of four argument shapes in apply.
	/// </summary>
	[Serializable]
	public class PatternClosure:ClosureAtom
	{
		
		/// <summary>
		/// Returns a frame binding ParamNum, Args and DefaultName to the three arguments in order.
		/// Any other length gives the empty stream, and apply tells the two results apart by
		/// comparing with KStream.theEmptyStream.
		/// </summary>
		public Flowable BuildThreeArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamNum, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTable2.Args, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTable2.DefaultName, (Flowable) exp.car));
				exp = exp.cdr;
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the function bound to Wc to a one-element list holding the cached
		/// EventNameLookupName and forces every solution, so it has fully run before DefaultName is
		/// read. The value Wc returns is discarded.
		/// </summary>
		public Flowable RunAndLookupResult(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(SymbolTable2.Wc);
			// The compound is built on first use and kept in a shared CachedCompounds slot, so
			// later calls reuse the same object.
			result.apply((CachedCompounds.EventCompoundSlot47 ?? (CachedCompounds.EventCompoundSlot47 = new Compound((Sexp) CachedCompounds.EventNameLookupName, (Compound) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.DefaultName);
		}
		/// <summary>
		/// Binds the first three elements of exp to ParamName, ParamType and EventArgsNameKey. It
		/// goes on only when exactly one element is left, and that element is matched with
		/// SegmentMatcher to give a stream of frames.
		/// </summary>
		public Flowable MatchPatternForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Boolean _continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.EventArgsNameKey, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Example: for (n T e X) the three bindings leave (X), whose cdr is nil, so matching
			// goes on. For (n T e), exp is nil; for (n T e X Y), the cdr is not nil. Both of those
			// give the empty stream.
			_continue = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_continue)
			{
				
				// MatchSchArgs matches the last element starting from the frame built above. Each
				// resulting frame then goes through SchMatcherInternalFunction, which is given
				// SymbolTable2.Sch, the element and env. BuildPatternExpansion later looks up Sch.
				return (new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch, new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, env)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the matched form as ChangeEventParam applied to (name type eventArgs X). X is
		/// Caret applied to (Sch Y), and Y is SeqKeyword applied to the S1 elements, then a
		/// definition, a reference, an assignment, then the S2 elements.
		/// </summary>
		public Flowable BuildPatternExpansion(Environment env, Globals globals)
		{
			Flowable changeEvent = env.lookupVariable(SymbolTable2.ChangeEventParam);
			Flowable paramName = env.lookupVariable(SymbolTable2.ParamName);
			Flowable paramType = env.lookupVariable(SymbolTable2.ParamType);
			Flowable eventArgsName = env.lookupVariable(SymbolTable2.EventArgsNameKey);
			Flowable caret = env.lookupVariable(SymbolTable2.CaretKeyword);
			Flowable sch = env.lookupVariable(SymbolTable2.Sch);
			Flowable seq = env.lookupVariable(SymbolTable2.SeqKeyword);
			Flowable s1 = env.lookupVariable(SymbolTable2.S1);
			Flowable def = env.lookupVariable(SymbolTable2.DefKeyword);
			Flowable defName = env.lookupVariable(SymbolTable2.ParamName);
			Flowable defType = env.lookupVariable(SymbolTable2.ParamType);
			Flowable defId = env.lookupVariable(SymbolTable2.IdKeyword);
			// definition is Def applied to (ParamName ParamType (Id applied to the new-name
			// template)). ParamName and ParamType are looked up a second time here under other
			// local names and give the same values.
			Flowable definition = (((def).apply((defName).crossCons(((((defType).crossCons(((((defId).apply((CachedCompounds.EventCompoundSlot50 ?? (CachedCompounds.EventCompoundSlot50 = new Compound((Sexp) CachedCompounds.NewNameTemplate, (Compound) Compound.nil))), (Flowable) null, globals)).crossCons((Flowable) Compound.nil)))))))), (Flowable) null, globals)));
			Flowable refCaret = env.lookupVariable(SymbolTable2.CaretKeyword);
			Flowable sch2 = env.lookupVariable(SymbolTable2.Sch2);
			Flowable refId = env.lookupVariable(SymbolTable2.IdKeyword);
			// reference is Caret applied to (Sch2 (Id applied to the original-name-reference
			// template)). Sch2 comes from the frame SegmentMatcher produced.
			Flowable reference = (((refCaret).apply((sch2).crossCons(((((refId).apply((CachedCompounds.EventCompoundSlot49 ?? (CachedCompounds.EventCompoundSlot49 = new Compound((Sexp) CachedCompounds.OriginalNameRefTemplate, (Compound) Compound.nil))), (Flowable) null, globals)).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals)));
			Flowable assign = env.lookupVariable(SymbolTable2.AssignKeyword);
			Flowable newId = env.lookupVariable(SymbolTable2.IdKeyword);
			// Slot 50 is shared with definition above and with BuildSimpleExpansion, so all three
			// use one cached new-name compound.
			Flowable newName = (((newId).apply((CachedCompounds.EventCompoundSlot50 ?? (CachedCompounds.EventCompoundSlot50 = new Compound((Sexp) CachedCompounds.NewNameTemplate, (Compound) Compound.nil))), (Flowable) null, globals)));
			Flowable originalId = env.lookupVariable(SymbolTable2.IdKeyword);
			Flowable originalName = (((originalId).apply((CachedCompounds.EventCompoundSlot48 ?? (CachedCompounds.EventCompoundSlot48 = new Compound((Sexp) CachedCompounds.OriginalNameTemplate, (Compound) Compound.nil))), (Flowable) null, globals)));
			// S1 and S2 are joined with crossAppend, so their elements are spliced around the
			// three new items rather than nested. For a body (a b X c) matched at X, the sequence
			// becomes (a b definition reference assignment c); X itself is in neither segment.
			return changeEvent.apply(paramName.crossCons(paramType.crossCons(eventArgsName.crossCons(caret.apply(sch.crossCons(seq.apply(s1.crossAppend(definition.crossCons(reference.crossCons(assign.apply(newName.crossCons(originalName.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.S2).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Same shape check as MatchPatternForm, but the last element is matched with
		/// SingleValueMatcher. No S1, S2 or Sch2 bindings are made, which is why
		/// BuildSimpleExpansion reads none of them.
		/// </summary>
		public Flowable MatchSimpleForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Boolean _continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_continue = exp != Compound.nil;
			if (_continue)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.EventArgsNameKey, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			_continue = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_continue)
			{
				
				return (new MatchSchArgs().apply(new SchMatcherFuncList(new SingleValueMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch, new SchMatcherFuncList(new SingleValueMatcher(env), null), exp.car, env)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Produces ChangeEventParam applied to (name type eventArgs (Caret applied to (Sch
		/// goal))), where goal is Id applied to the cached new-name template.
		/// </summary>
		public Flowable BuildSimpleExpansion(Environment env, Globals globals)
		{
			Flowable changeEvent = env.lookupVariable(SymbolTable2.ChangeEventParam);
			Flowable paramName = env.lookupVariable(SymbolTable2.ParamName);
			Flowable paramType = env.lookupVariable(SymbolTable2.ParamType);
			Flowable eventArgsName = env.lookupVariable(SymbolTable2.EventArgsNameKey);
			Flowable caret = env.lookupVariable(SymbolTable2.CaretKeyword);
			Flowable sch = env.lookupVariable(SymbolTable2.Sch);
			Flowable id = env.lookupVariable(SymbolTable2.IdKeyword);
			Flowable goal = (((id).apply((CachedCompounds.EventCompoundSlot50 ?? (CachedCompounds.EventCompoundSlot50 = new Compound((Sexp) CachedCompounds.NewNameTemplate, (Compound) Compound.nil))), (Flowable) null, globals)));
			return changeEvent.apply(paramName.crossCons(paramType.crossCons(eventArgsName.crossCons(caret.apply(sch.crossCons(goal.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds ParamName, ParamType, EventArgsNameKey and Body to the four arguments in order, or
		/// returns the empty stream for any other length.
		/// </summary>
		public Flowable BuildFourArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 4)
			{
				frame = frame.addBinding(new Binding(SymbolTable2.ParamName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTable2.ParamType, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTable2.EventArgsNameKey, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTable2.Body, (Flowable) exp.car));
				exp = exp.cdr;
				
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the function bound to ChangeEventParam2 with (name eventArgs body); ParamType is
		/// bound in the frame but not passed on. The list is built from the tail forward: bodyList
		/// is (body), argsTail is (eventArgs body).
		/// </summary>
		public Flowable InvokeNamedFunction(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolTable2.ChangeEventParam2);
			Flowable paramName = env.lookupVariable(SymbolTable2.ParamName);
			Flowable eventArgsName = env.lookupVariable(SymbolTable2.EventArgsNameKey);
			Flowable body = env.lookupVariable(SymbolTable2.Body);
			Flowable bodyList = (((body).crossCons((Flowable) Compound.nil)));
			Flowable argsTail = (((eventArgsName).crossCons(bodyList)));
			Flowable args = (((paramName).crossCons(argsTail)));
			return function.apply(args, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Continuation entry used when apply flatmaps over every matching frame: label 1 continues
		/// case 2 and label 0 continues case 1. Each extends this closure's environment with the
		/// frame carried in arg and reads Globals from state[0]; other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1: 
					// The extended environment is written to the static
					// InternalFunction.addjoinresult before use, so it is shared by all closures
					// and replaced on each call.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildPatternExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSimpleExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				default: 
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects the branch in apply: 3 is the three-argument call, 2 the segment pattern, 1 the
		/// simple pattern, and 0 the four-argument call.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, and getcopy passes null for it.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list. exp is compared with CallXOperator to choose between
		/// expanding only the first match and streaming every match, and it is also the fallback
		/// result when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable output = null;
			Flowable isCreated = null;
			Boolean _continue;
			object[] states= null;
			switch (closureid)
			{
				
				case 3: 
					isCreated = BuildThreeArgFrame(args, env, globals);
					_continue = isCreated != KStream.theEmptyStream;
					if (_continue)
					{
						output = RunAndLookupResult(env.adjoin((Frame) isCreated.getHead()), globals);
					}
					break;
				
				case 2: 
					isCreated = MatchPatternForm(args, env, globals);
					_continue = isCreated != KStream.theEmptyStream;
					if (_continue)
					{
						// Outside CallXOperator only the head frame of the match stream is
						// expanded, and any later matches are dropped.
						_continue = exp != SymbolTable2.CallXOperator;
						if (_continue)
						{
							output = BuildPatternExpansion(env.adjoin((Frame) isCreated.getHead()), globals);
						}
						else
						{
							
							// Under CallXOperator every matching frame is expanded lazily through
							// call label 1, with globals carried in the state array because call
							// receives only the label, state and frame.
							states = new object[1];
							states[0] = globals;
							output = isCreated.flatmap(new GenericInternalFunction(this, 1, states));
						}
					}
					break;
				
				case 1: 
					isCreated = MatchSimpleForm(args, env, globals);
					_continue = isCreated != KStream.theEmptyStream;
					if (_continue)
					{
						_continue = exp != SymbolTable2.CallXOperator;
						if (_continue)
						{
							output = BuildSimpleExpansion(env.adjoin((Frame) isCreated.getHead()), globals);
						}
						else
						{
							
							states = new object[1];
							states[0] = globals;
							output = isCreated.flatmap(new GenericInternalFunction(this, 0, states));
						}
					}
					break;
				
				case 0: 
					isCreated = BuildFourArgFrame(args, env, globals);
					_continue = isCreated != KStream.theEmptyStream;
					if (_continue)
					{
						output = InvokeNamedFunction(env.adjoin((Frame) isCreated.getHead()), globals);
					}
					break;
				
				default: 
					break;
				
			}
			// Reached when the chosen builder gave the empty stream. Under CallXOperator that
			// means no solutions; otherwise a symbol exp is returned unchanged and anything else
			// raises OutOfTheLanguageException.
			_continue = isCreated == KStream.theEmptyStream;
			if (_continue)
			{
				_continue = !(exp != SymbolTable2.CallXOperator);
				if (_continue)
				{
					output = KStream.theEmptyStream;
				}
				else
				{
					_continue = exp is SymbolAtom;
					if (_continue)
					{
						output = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return output;
		}
		
		/// <summary>
		/// Creates a closure with the same closureid over another environment, so the same branch
		/// of apply runs against new bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}
		/// <summary>
		/// Accepts an (IdKeyword v) form whose single argument equals the first ParamName value and
		/// binds Id to the whole form. It then keeps the frame only when the IsRefParam test on Id
		/// does not give FALSE. Call label 0 adds Id, label 2 runs the test, and label 1 filters
		/// multi-valued results.
		/// </summary>
		[Serializable]
		public class CaptureMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public CaptureMatcher(Environment e)
			{
				env = e;
			}
			public Flowable ExecuteCapturedPattern(Environment env, Globals globals)
			{
				// MUtils.the_sexecuting is handed IsRefParam and the form bound to Id; call label
				// 2 compares what it returns against Globals.FALSE.
				return (MUtils.the_sexecuting(SymbolTable2.IsRefParam, env.lookupVariable(SymbolTable2.Id)));
			}
			public Flowable MatchInFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAndFlatmap(exp, cframe, env, globals);
			}
			public Flowable MatchAndFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable _continue = null;
				_continue = CheckFunctorCdr(exp, cframe, env, globals);
				// The original exp, not the tail that CheckFunctorCdr inspects, is stored in the
				// state, so Id is bound to the full (IdKeyword v) form.
				return (_continue.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals})));
			}
			public Flowable CaptureExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Id, (Flowable) exp));
				
				return cframe;
			}
			/// <summary>
			/// wfeFunctorCheckExpression gives null for a form not headed by IdKeyword, which
			/// yields the empty stream. Otherwise the tail after the functor is checked.
			/// </summary>
			public Flowable CheckFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
				{
					return (CheckSingleElement(((Compound) exp).cdr, cframe, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Example: with ParamName bound to foo, (IdKeyword foo) returns cframe unchanged,
				// while (IdKeyword), (IdKeyword foo bar) or (IdKeyword baz) give the empty stream.
				// ParamName must already be bound in cframe.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolTable2.ParamName).firstValue().equalp(exp.car)))
				{
					
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable output = null;
				Flowable cond = null;
				Boolean _continue;
				
				switch (label)
				{
					
					case 2: 
						cond = null;
						// The test runs in the environment passed to match, extended with the
						// frame that now holds Id.
						cond = ExecuteCapturedPattern(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						_continue = cond != KStream.theEmptyStream;
						if (!_continue)
						{
							output = KStream.theEmptyStream;
						}
						else
						{
							// A single result is compared directly. A longer stream goes through
							// label 1, which yields the frame kept in state[0] once for each
							// non-FALSE result.
							_continue = cond.isSingletonStream();
							if (!_continue)
							{
								return (cond.flatmap(new GenericInternalFunction(this, 1, new object[]{arg})));
							}
							else
							{
								_continue = cond != Globals.FALSE;
								if (_continue)
								{
									return arg;
								}
								else
								{
									output = KStream.theEmptyStream;
								}
							}
						}
						break;
					
					case 1: 
						_continue = arg != Globals.FALSE;
						if (_continue)
						{
							output = (Flowable) state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					
					case 0: 
						output = CaptureExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					default: 
						break;
				}
				return output;
			}
			/// <summary>
			/// Entry point reached through SchMatcherFuncList. env and globals go into the state
			/// because the flatmapped continuation receives only the frame.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return (MatchInFrame(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals})));
			}
		}
		/// <summary>
		/// Matches a (SeqKeyword item ...) form by choosing a split point. S1 holds the items
		/// before an element that CaptureMatcher accepts, Sch2 comes from matching that element,
		/// and S2 holds the items after it. Split points are tried leftmost first, and later ones
		/// are produced on demand.
		/// </summary>
		[Serializable]
		public class SegmentMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public SegmentMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.SeqKeyword)) != null)
				{
					return (MatchSegmentBody(((Compound) exp).cdr, cframe, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				// The body is passed both as the current position and as iseg, the start of S1, so
				// S1 begins empty.
				return (MatchSegmentLoop(exp, exp, cframe, env, globals));
			}
			public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// csegframe keeps the frame without S1, so a resumed search binds a fresh S1
				// instead of adding a second S1 binding.
				Frame csegframe = cframe;
				Flowable _continue = null;
				// segatom is bound once and then extended in place by setEnd, so the S1 binding
				// covers every element skipped so far. Example: for (a b X c) with only X
				// accepted, S1 grows from empty to (a) to (a b) before X matches, and S2 is then
				// (c).
				SegmentAtom segatom = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolTable2.S1, (Flowable) segatom));
				while (exp != Compound.nil)
				{
					
					if (!((_continue = MatchSegmentItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						
						// Results at this position come first, interleaved with a promise that
						// restarts the loop one element further on through call label 1, with a
						// new S1.
						return (_continue.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, csegframe, env, globals})));
					}
					
					exp = exp.cdr;
					segatom.setEnd(exp);
				}
				// exp is nil here, so this gives the empty stream.
				return MatchSegmentItem(exp, cframe, env, globals);
			}
			public Flowable MatchSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil))
				{
					// The element is matched with CaptureMatcher through MatchSchArgs. The frames
					// then pass through SchMatcherInternalFunction with Sch2 and the element, and
					// call label 0 binds S2 to the elements after it.
					return ((new MatchSchArgs().apply(new SchMatcherFuncList(new CaptureMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch2, new SchMatcherFuncList(new CaptureMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}))));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return (BindSegmentRest(exp, exp, cframe, env, globals));
			}
			public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// S2 is a SegmentAtom from exp to the end of the list; assigning cframe only
				// produces the returned frame.
				return (cframe = cframe.addBinding(new Binding(SymbolTable2.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
			}
			
			/// <summary>
			/// Label 1 resumes the split search after the element at state[0], and label 0 binds S2
			/// for the frame arriving in arg. Other labels return null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable output = null;
				switch (label)
				{
					
					case 1: 
						output = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 0: 
						output = MatchSegmentStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					default: 
						break;
					
				}
				return output;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return (MatchSegmentForm(exp, cframe, env, globals));
			}
		}
		/// <summary>
		/// Accepts an (IdKeyword v) form whose single argument equals the first ParamName value and
		/// returns the frame unchanged. Unlike CaptureMatcher, it binds nothing and runs no
		/// IsRefParam test.
		/// </summary>
		[Serializable]
		public class SingleValueMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public SingleValueMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchCheckedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
				{
					return (CheckSingleValue(((Compound) exp).cdr, cframe, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolTable2.ParamName).firstValue().equalp(exp.car)))
				{
					
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Used by MatchSimpleForm, so the ParamName binding made there is what the argument is
			/// compared against.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return (MatchCheckedForm(exp, cframe, env, globals));
			}
		}
	}
}

/*
 * Turns one source subroutine form into an event-handler declaration, pattern-matching the input
 * and building the output from language symbols looked up in an environment. apply picks one of
 * four rules by closureid. Rule 0 is the main rule: it matches a KwVbSubDecl form, splits its name
 * string at an underscore into component and event parts, and binds the modifiers, argument list,
 * imports and body. DefineCoreBindings then assembles the new declaration, and the Assemble and
 * Define helpers supply its initialisation and trailing code. Matching is stream based: helpers
 * return a Frame on success or KStream.theEmptyStream on failure, and multi-step matches resume
 * through the numbered labels handled by call.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
	/// <summary>
	/// One closure class serves four rules, chosen by closureid. DefineCoreBindings creates
	/// instances of rules 1 and 2 and stores them under FixVarReferencesInCode, so they run against
	/// the environment captured at that moment.
	/// </summary>
	[System.SerializableAttribute()]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 0 is the subroutine rewrite, 1 and 2 are the two
		/// definitions of FixVarReferencesInCode, and 3 reads back its first argument. Any other
		/// value matches nothing.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; methods receive globals again on every call.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Every rule follows the same two steps. The matching method turns args into a stream of
		/// frames, and on success the body runs in env extended with the first frame. When exp is
		/// Callxoperator, rules 0 and 2 instead flatmap over every frame through the continuation
		/// labels 6 and 0, so each solution yields a result.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
			switch( closureid)
			{
				// Rule 2 takes exactly two arguments, and the second must satisfy the scheme
				// matcher built in MatchSchemeArguments.
				case 2:
					tmp = MatchSchemeArguments( args,  env,  globals);
					if ( tmp != KStream.theEmptyStream)
					{
						// Without Callxoperator only the first match is used. Later solutions in
						// tmp are never looked at.
						if (exp != MigrationSymbols.Callxoperator)
						{
							result = ApplyMatchResult( env.adjoin((Frame)tmp.getHead()),  globals);
						}
						else
						{
							result = tmp.flatmap( new GenericInternalFunction(this, 0, new object[]{ globals}));
						}
					}
					break;
				// Rule 1 takes exactly two arguments and returns the second one unchanged.
				case 1:
					tmp = BindPatternAndBody( args,  env,  globals);
					if ( tmp != KStream.theEmptyStream)
					{
						result = ReadBodyBinding( env.adjoin((Frame)tmp.getHead()),  globals);
					}
					break;
				// Rule 3 takes three arguments, binds the first, requires the other two to be
				// empty segments, and returns the first.
				case 3:
					tmp = BindNamedPattern( args,  env,  globals);
					if ( tmp != KStream.theEmptyStream)
					{
						result = ReadBinding( env.adjoin((Frame)tmp.getHead()),  globals);
					}
					break;
				// Rule 0 takes a single argument, the whole subroutine form.
				case 0:
					tmp = ApplyFirstArgument( args,  env,  globals);
					if ( tmp != KStream.theEmptyStream)
					{
						if (exp != MigrationSymbols.Callxoperator)
						{
							result = DefineCoreBindings( env.adjoin((Frame)tmp.getHead()),  globals);
						}
						else
						{
							// Label 6 in call repeats the DefineCoreBindings path for each frame
							// in the stream.
							result = tmp.flatmap( new GenericInternalFunction(this, 6, new object[]{ globals}));
						}
					}
					break;
				default:
					break;
			}
			// When a rule fails to match, the result depends on the caller's context.
			// Callxoperator receives an empty stream and a bare symbol is returned as it is. Any
			// other expression is treated as outside the language and raises an exception.
			if ( tmp == KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule number but is bound to the environment it is given. Globals is
		/// passed as null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env,  null);
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created in this class. The label selects the next step, state carries the values
		/// captured when the continuation was built, and arg is the frame or stream the previous
		/// step produced. Labels 0 and 6 also store the extended environment in the static
		/// InternalFunction.addjoinresult before calling the body.
		/// </summary>
		public override Flowable call( int label,  object[] state,  Sexp arg)
		{
			Flowable result = null;
			switch( label)
			{
				case 6:
					InternalFunction.addjoinresult =  env.adjoin((Frame)arg.getHead());
					result = DefineCoreBindings( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					// Label 5 continues BindFirstThenRest: state[0] holds the elements after the
					// KwVoid form.
					result = ProcessHead( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = BindThreeParts( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					// Label 3 is the lazy retry from MatchSegmentSequence. It restarts the scan
					// one element after the underscore that already matched, so later underscores
					// are also tried as split points.
					result = MatchSegmentSequence(((Compound)state[0]).cdr,  (Compound)state[1],  (Frame)state[2],  (Environment)state[3],  (Globals)state[4]);
					break;
				case 2:
					result = MatchSegmentBindings( (Compound)state[0],  (Compound)state[1],  (Frame)arg,  (Environment)state[2],  (Globals)state[3]);
					break;
				case 1:
					result = MatchSingletonSegment( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					// Label 0 is the per-solution counterpart of the non-Callxoperator branch of
					// rule 2.
					InternalFunction.addjoinresult =  env.adjoin((Frame)arg.getHead());
					result = ApplyMatchResult( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				default:
					break;
			}
			return result;
		}
		/// <summary>
		/// Matcher for rule 3. The argument list must have exactly three elements. The first is
		/// bound to NewArgs, and the second and third must each be a SegmentAtom that is empty. Any
		/// other shape gives the empty stream.
		/// </summary>
		public Flowable BindNamedPattern( Compound exp,  Environment env,  Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 3)
			{
				result = result.addBinding(new Binding(MigrationSymbols.NewArgs, exp.car));
				exp = exp.cdr;
				if (exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3: returns whatever the match bound to NewArgs.
		/// </summary>
		public Flowable ReadBinding( Environment env,  Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.NewArgs);
		}
		/// <summary>
		/// Matcher for rule 0. flag is true for an empty list and for a list with more than one
		/// element, so only a one-element list reaches MatchFunctorTail.
		/// </summary>
		public Flowable ApplyFirstArgument( Compound exp,  Environment env,  Globals globals)
		{
			Frame result = PairFrame.nil;
			bool flag;
			if (exp == Compound.nil)
			{
				flag = true;
			}
			else
			{
				flag = exp.cdr != Compound.nil;
			}
			if (!flag)
			{
				return MatchFunctorTail( exp.car,  result,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns the expression when its functor is KwVbSubDecl and
		/// null otherwise. The cdr is the list of operands that follows the functor.
		/// </summary>
		public Flowable MatchFunctorTail( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.KwVbSubDecl)) != null)
			{
				return BindFirstThenRest( ((Compound)exp).cdr,  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand is bound to Modifiers. The second must be a KwVoid form with no
		/// operands. The operands after those two are handed to ProcessHead through label 5, once
		/// for each frame MatchCompoundForm produces.
		/// </summary>
		public Flowable BindFirstThenRest( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchCompoundForm( exp.car,  cframe,  env,  globals).flatmap( new GenericInternalFunction(this, 5, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The third operand of the subroutine form must be a string. Its characters are matched by
		/// MatchStringPattern, and for each frame that results, label 4 binds the remaining
		/// operands.
		/// </summary>
		public Flowable ProcessHead( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchStringPattern( exp.car,  cframe,  env,  globals).flatmap( new GenericInternalFunction(this, 4, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly three operands must remain after the name string; they become Args, Imps and
		/// Code in that order. So a full rule-0 input has six operands after KwVbSubDecl.
		/// </summary>
		public Flowable BindThreeParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Code, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A StringAtom is converted to a list of characters, so the name can be split with list
		/// matching. Any other atom fails.
		/// </summary>
		public Flowable MatchStringPattern( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharSequence( ((StringAtom)exp).toCharList(),  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the split with the whole character list as both the current position and the
		/// start of the component segment.
		/// </summary>
		public Flowable MatchCharSequence( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			return MatchSegmentSequence( exp,  exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// Finds an underscore such that the characters after it contain no further underscore. The
		/// characters before it are bound to CompName and those after to EventName. For
		/// "List1_Click" the scan reaches the underscore after "List1", CompName becomes "List1"
		/// and EventName becomes "Click". For "a_b_c", the first underscore fails because "b_c"
		/// still contains one, and only the second succeeds. A string with no underscore produces
		/// the empty stream.
		/// </summary>
		public Flowable MatchSegmentSequence( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			Frame cframe_cdr = cframe;
			Flowable tmp = null;
			// The segment runs from iseg to exp, so it starts empty. setEnd lengthens it one
			// character per iteration. The frame returned on success holds this same object, with
			// its end left at the underscore.
			SegmentAtom s = new SegmentAtom( iseg,  exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.CompName, s));
			while (exp != Compound.nil)
			{
				if ((tmp = SkipLiteralHead( exp,  cframe,  env,  globals)) != KStream.theEmptyStream)
				{
					// interleave joins this solution with a lazy retry from the next position. The
					// retry starts from cframe_cdr, the frame without CompName, and builds a fresh
					// segment so the two solutions do not share one.
					return tmp.interleave( new GenericPromise(this, 3, new object[]{ exp, iseg, cframe_cdr, env, globals}));
				}
				else
				{
					exp = exp.cdr;
				}
				s.setEnd( exp);
			}
			// Reached only when exp is nil, so SkipLiteralHead always returns the empty stream
			// here.
			return SkipLiteralHead( exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// Succeeds only when the current character equals UnderscoreChar. It then skips the
		/// underscore and matches the rest as the event segment.
		/// </summary>
		public Flowable SkipLiteralHead( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(ControlEventAtoms.UnderscoreChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentBindings( exp,  exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// Binds EventName to a segment that grows over characters which are not underscores. The
		/// match succeeds only if the list ends with no underscore left. CheckLiteralOrPass checks
		/// each character against cframe_cdr, the frame without EventName. The value returned by
		/// EnsureExhausted is cframe, which does contain the EventName binding.
		/// </summary>
		public Flowable MatchSegmentBindings( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
			Flowable tmp = null;
			Frame cframe_cdr = cframe;
			SegmentAtom s = new SegmentAtom( iseg,  exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, s));
			while (exp != Compound.nil)
			{
				if ((tmp = CheckLiteralOrPass( exp.car,  cframe_cdr,  env,  globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame is taken and the scan goes on in place. A stream with several
					// frames is handed to label 2, which resumes this loop for each frame.
					if (tmp.isSingletonStream())
					{
						cframe_cdr = (Frame)tmp.getHead();
					}
					else
					{
						return tmp.flatmap( new GenericInternalFunction(this, 2, new object[]{ exp, iseg, env, globals}));
					}
				}
				else
				{
					// A character that is an underscore ends the scan. EnsureExhausted then fails,
					// because exp still holds that character.
					return EnsureExhausted( exp,  cframe,  env,  globals);
				}
				s.setEnd( exp);
			}
			return EnsureExhausted( exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// This inverts MatchLiteral. It passes the frame through for any character except an
		/// underscore, and gives the empty stream for an underscore.
		/// </summary>
		public Flowable CheckLiteralOrPass( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (MatchLiteral( exp,  cframe,  env,  globals) == KStream.theEmptyStream)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a fully consumed list. Leftover elements mean the pattern did not cover the
		/// whole input.
		/// </summary>
		public Flowable EnsureExhausted( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares with equalp, so it tests value equality with UnderscoreChar. On a match it
		/// returns the frame unchanged.
		/// </summary>
		public Flowable MatchLiteral( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (!exp.equalp(ControlEventAtoms.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Accepts only a KwVoid form, and only one with no operands (checked by
		/// EnsureEmptyArguments).
		/// </summary>
		public Flowable MatchCompoundForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.KwVoid)) != null)
			{
				return EnsureEmptyArguments( ((Compound)exp).cdr,  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A non-empty operand list fails; this is how MatchCompoundForm requires an argument-free
		/// KwVoid form.
		/// </summary>
		public Flowable EnsureEmptyArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0. The order of steps matters. It first defines FixVarReferencesInCode
		/// twice, once with rule 1 and once with rule 2, then defines MethodName and HandlesName as
		/// nil and Component as the text of CompName. EndCode starts as an empty segment, and Event
		/// starts as SelectedIndexChangedEventName. InitCode is built next. The helper chosen by
		/// IsControlArrayQuery sees the unrenamed Component and may overwrite EndCode and Code,
		/// which is why both must already be defined. Every define and set is forced with
		/// forceAllSolutions so it takes effect right away.
		/// </summary>
		public Flowable DefineCoreBindings( Environment env,  Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.FixVarReferencesInCode,  new RuleClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.FixVarReferencesInCode,  new RuleClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.MethodName,  (Flowable)Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.HandlesName,  (Flowable)Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.Component,  env.lookupVariable(MigrationSymbols.StringText).apply( env.lookupVariable(MigrationSymbols.CompName).crossAppend( (Flowable)Compound.nil),  null,  globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.EndCode,  env.lookupVariable(MigrationSymbols.Segment).apply( (Compound)Compound.nil,  null,  globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.Event,  (Flowable)ControlEventAtoms.SelectedIndexChangedEventName)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.InitCode,  env.lookupVariable(MigrationSymbols.Segment).apply( (env.lookupVariable(MigrationSymbols.IsControlArrayQuery).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).getHead() == Globals.FALSE ? DefineAlternativeBindings( env,  globals) : BuildFrameFromHead( env,  globals)).crossCons( (Flowable)Compound.nil),  null,  globals))).forceAllSolutions();
			// Event is recomputed from the event text taken from the name, with
			// SelectedIndexChangedEventName passed as the last argument. InitCode has already been
			// built with the earlier value.
			env.setVariable(MigrationSymbols.Event,  env.lookupVariable(MigrationSymbols.RenameThiseventIfIsNecessary).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( ((Sexp)Compound.nil).crossCons( env.lookupVariable(MigrationSymbols.StringText).apply( env.lookupVariable(MigrationSymbols.EventName).crossAppend( (Flowable)Compound.nil),  null,  globals).crossCons( ((Sexp)ControlEventAtoms.SelectedIndexChangedEventName).crossCons( (Flowable)Compound.nil)))),  null,  globals)).forceAllSolutions();
			// Renaming Component only after InitCode exists means the initialisation code refers
			// to the original component name. Everything computed after this line uses the renamed
			// one.
			env.setVariable(MigrationSymbols.Component,  env.lookupVariable(MigrationSymbols.RenameThiscomponentIfIsNecessary).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( ((Sexp)Compound.nil).crossCons( (Flowable)Compound.nil)),  null,  globals)).forceAllSolutions();
			// Method name is component, separator and event joined. For Component "List1" and
			// Event "Click" it is List1, then UnderscoreSeparator, then Click.
			env.setVariable(MigrationSymbols.MethodName,  env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( ((Sexp)ControlEventAtoms.UnderscoreSeparator).crossCons( env.lookupVariable(MigrationSymbols.Event).crossCons( (Flowable)Compound.nil))),  null,  globals)).forceAllSolutions();
			// IsControlArrayQuery is asked again here, now about the renamed Component. A
			// non-array gets a single Component-dot-Event handles clause. A control array gets the
			// list from GenerateCtrlArrayHandlers spliced into KwHandles.
			env.setVariable(MigrationSymbols.HandlesName,  env.lookupVariable(MigrationSymbols.IsControlArrayQuery).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).getHead() == Globals.FALSE
				? env.lookupVariable(MigrationSymbols.KwHandles).apply( env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( ((Sexp)ControlEventAtoms.DotSeparator).crossCons( env.lookupVariable(MigrationSymbols.Event).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals)
				: env.lookupVariable(MigrationSymbols.KwHandles).apply( env.lookupVariable(MigrationSymbols.GenerateCtrlArrayHandlers).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( env.lookupVariable(MigrationSymbols.Event).crossCons( (Flowable)Compound.nil)),  null,  globals).crossAppend( (Flowable)Compound.nil),  null,  globals)).forceAllSolutions();
			// The sender and event-args type compounds are built once and kept in static fields of
			// ControlEventAtoms, so every later call reuses the same objects.
			Compound senderTypeCompound;
			if (ControlEventAtoms.ItemCheckCompound != null)
			{
				senderTypeCompound = ControlEventAtoms.ItemCheckCompound;
			}
			else
			{
				senderTypeCompound = new Compound(ControlEventAtoms.ObjectTypeName, (Compound)Compound.nil);
				ControlEventAtoms.ItemCheckCompound = senderTypeCompound;
			}
			Compound argsTypeCompound;
			if (ControlEventAtoms.EventArgsCompound != null)
			{
				argsTypeCompound = ControlEventAtoms.EventArgsCompound;
			}
			else
			{
				argsTypeCompound = new Compound(ControlEventAtoms.EventArgsTypeName, (Compound)Compound.nil);
				ControlEventAtoms.EventArgsCompound = argsTypeCompound;
			}
			// Both parameters are KwVbArg forms with FALSE as the first element, a KwConstructor
			// type, and a fixed parameter name.
			Flowable returnType = env.lookupVariable(MigrationSymbols.KwVoid).apply( (Compound)Compound.nil,  null,  globals);
			Flowable senderParam = env.lookupVariable(MigrationSymbols.KwVbArg).apply( ((Sexp)Globals.FALSE).crossCons( env.lookupVariable(MigrationSymbols.KwConstructor).apply( senderTypeCompound,  null,  globals).crossCons( ((Sexp)ControlEventAtoms.EventSenderName).crossCons( (Flowable)Compound.nil))),  null,  globals);
			Flowable argsParam = env.lookupVariable(MigrationSymbols.KwVbArg).apply( ((Sexp)Globals.FALSE).crossCons( env.lookupVariable(MigrationSymbols.KwConstructor).apply( argsTypeCompound,  null,  globals).crossCons( ((Sexp)ControlEventAtoms.EventArgsName).crossCons( (Flowable)Compound.nil))),  null,  globals);
			((Sexp)env.defineVariable(MigrationSymbols.Result,  env.lookupVariable(MigrationSymbols.KwVbSubDecl).apply( env.lookupVariable(MigrationSymbols.Modifiers).crossCons( returnType.crossCons( env.lookupVariable(MigrationSymbols.MethodName).crossCons( env.lookupVariable(MigrationSymbols.Segment).apply( senderParam.crossCons( argsParam.crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.Imps).crossCons( env.lookupVariable(MigrationSymbols.KwSeq).apply( env.lookupVariable(MigrationSymbols.InitCode).crossAppend( env.lookupVariable(MigrationSymbols.Code).crossAppend( env.lookupVariable(MigrationSymbols.EndCode).crossAppend( (Flowable)Compound.nil))),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.HandlesName).crossCons( (Flowable)Compound.nil))))))),  null,  globals))).forceAllSolutions();
			// The finished declaration, the component, event, an empty string and the method name
			// are handed to CollectEventHandlerInformationForCsharp. Its result is forced only for
			// its effect and otherwise discarded.
			env.lookupVariable(MigrationSymbols.CollectEventHandlerInformationForCsharp).apply( env.lookupVariable(MigrationSymbols.Result).crossCons( env.lookupVariable(MigrationSymbols.Component).crossCons( env.lookupVariable(MigrationSymbols.Event).crossCons( ((Sexp)ControlEventAtoms.EmptyString).crossCons( env.lookupVariable(MigrationSymbols.MethodName).crossCons( (Flowable)Compound.nil))))),  null,  globals).forceAllSolutions();
			// The declaration built from Modifiers, void return, MethodName, the two parameters,
			// Imps, the InitCode, Code and EndCode sequence and HandlesName is returned through
			// the variable it was stored in.
			return env.lookupVariable(MigrationSymbols.Result);
		}
		/// <summary>
		/// Picks the control-array initialisation. If Args is a segment of exactly two KwVbArg
		/// parameters with the same type, the secondary pattern is used with the bindings from that
		/// match. Otherwise the primary pattern runs with no new bindings.
		/// </summary>
		public Flowable BuildFrameFromHead( Environment env,  Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.Args).getHead();
			Flowable tmp = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the match is adjoined; other solutions are ignored.
			if ((tmp = MatchSegmentAtom( exp,  cframe,  env,  globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmp.getHead());
				return AssembleSecondaryPattern( env,  globals);
			}
			else
			{
				// The empty PairFrame is adjoined so both branches run in a freshly extended
				// environment.
				tmp = PairFrame.nil;
				env = env.adjoin((Frame)tmp.getHead());
				return AssemblePrimaryPattern( env,  globals);
			}
		}
		/// <summary>
		/// Case where the argument list does not have two parameters of one type. EndCode is set to
		/// store Component.SelectedIndex into PreviousTabName. The returned declaration list makes
		/// PreviousTabName a static integer initialised from the same expression.
		/// </summary>
		public Flowable AssemblePrimaryPattern( Environment env,  Globals globals)
		{
			Compound hashtableCompound;
			if (ControlEventAtoms.HashtableCompound != null)
			{
				hashtableCompound = ControlEventAtoms.HashtableCompound;
			}
			else
			{
				hashtableCompound = new Compound(ControlEventAtoms.PreviousTabName, (Compound)Compound.nil);
				ControlEventAtoms.HashtableCompound = hashtableCompound;
			}
			Compound selectedIndexCompound;
			if (ControlEventAtoms.SelectedIndexCompound != null)
			{
				selectedIndexCompound = ControlEventAtoms.SelectedIndexCompound;
			}
			else
			{
				selectedIndexCompound = new Compound(ControlEventAtoms.SelectedIndexPropertyName, (Compound)Compound.nil);
				ControlEventAtoms.SelectedIndexCompound = selectedIndexCompound;
			}
			// The compound cached as HashtableCompound wraps PreviousTabName, so the assignment
			// target is that name.
			env.setVariable(MigrationSymbols.EndCode,  env.lookupVariable(MigrationSymbols.KwAssign).apply( env.lookupVariable(MigrationSymbols.KwId).apply( hashtableCompound,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwDot).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( selectedIndexCompound,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals)).forceAllSolutions();
			// The list holds one definition in a segment, with KwStaticModifier as the list's
			// modifier.
			return env.lookupVariable(MigrationSymbols.KwDefList).apply( env.lookupVariable(MigrationSymbols.KwStaticModifier).apply( (Compound)Compound.nil,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.Segment).apply( env.lookupVariable(MigrationSymbols.KwDef).apply( ((Sexp)ControlEventAtoms.PreviousTabName).crossCons( env.lookupVariable(MigrationSymbols.KwInteger).apply( (Compound)Compound.nil,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwDot).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( selectedIndexCompound,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals);
		}
		/// <summary>
		/// Case with two parameters of one type: Index and Type come from the first, Name from the
		/// second. It builds a static table called Name plus SuffixS, created with KwNew of
		/// HashtableTypeName. It finds Index by calling the cached ArrayIndexOfMethodName compound
		/// with CompName's text and the sender. Name is then defined as the table entry at Index,
		/// and EndCode stores the control's SelectedIndex back into that entry.
		/// </summary>
		public Flowable AssembleSecondaryPattern( Environment env,  Globals globals)
		{
			Compound selectedIndexCompound;
			if (ControlEventAtoms.SelectedIndexCompound != null)
			{
				selectedIndexCompound = ControlEventAtoms.SelectedIndexCompound;
			}
			else
			{
				selectedIndexCompound = new Compound(ControlEventAtoms.SelectedIndexPropertyName, (Compound)Compound.nil);
				ControlEventAtoms.SelectedIndexCompound = selectedIndexCompound;
			}
			Compound indexOfCompound;
			if (ControlEventAtoms.IndexOfCompound != null)
			{
				indexOfCompound = ControlEventAtoms.IndexOfCompound;
			}
			else
			{
				indexOfCompound = new Compound(ControlEventAtoms.ArrayIndexOfMethodName, (Compound)Compound.nil);
				ControlEventAtoms.IndexOfCompound = indexOfCompound;
			}
			Compound senderCompound;
			if (ControlEventAtoms.RadioButtonCompound != null)
			{
				senderCompound = ControlEventAtoms.RadioButtonCompound;
			}
			else
			{
				senderCompound = new Compound(ControlEventAtoms.EventSenderName, (Compound)Compound.nil);
				ControlEventAtoms.RadioButtonCompound = senderCompound;
			}
			Compound tableTypeCompound;
			if (ControlEventAtoms.DotCompound != null)
			{
				tableTypeCompound = ControlEventAtoms.DotCompound;
			}
			else
			{
				tableTypeCompound = new Compound(ControlEventAtoms.HashtableTypeName, (Compound)Compound.nil);
				ControlEventAtoms.DotCompound = tableTypeCompound;
			}
			// Element Index of the table named Name followed by SuffixS, the value kept for this
			// control between events.
			Flowable previousValue = env.lookupVariable(MigrationSymbols.KwValinarray).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Name).crossCons( ((Sexp)ControlEventAtoms.SuffixS).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Index).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals);
			// Element Index of the component itself, treated as an array of controls.
			Flowable currentControl = env.lookupVariable(MigrationSymbols.KwValinarray).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Index).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals);
			env.setVariable(MigrationSymbols.EndCode,  env.lookupVariable(MigrationSymbols.KwAssign).apply( previousValue.crossCons( env.lookupVariable(MigrationSymbols.KwDot).apply( currentControl.crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( selectedIndexCompound,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals)).forceAllSolutions();
			// Index is declared as an integer and given the result of the call on the
			// ArrayIndexOfMethodName compound. That call receives the component name text and the
			// event sender.
			Flowable indexDeclaration = env.lookupVariable(MigrationSymbols.KwDef).apply( env.lookupVariable(MigrationSymbols.Index).crossCons( env.lookupVariable(MigrationSymbols.KwInteger).apply( (Compound)Compound.nil,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwCall).apply( env.lookupVariable(MigrationSymbols.KwId).apply( indexOfCompound,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.StringText).apply( env.lookupVariable(MigrationSymbols.CompName).crossAppend( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( senderCompound,  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals);
			// Order of the sequence: the Index declaration, then the static table definition, then
			// the definition of Name from the table.
			return env.lookupVariable(MigrationSymbols.KwSeq).apply( indexDeclaration.crossCons( env.lookupVariable(MigrationSymbols.KwDefList).apply( env.lookupVariable(MigrationSymbols.Segment).apply( env.lookupVariable(MigrationSymbols.KwStaticModifier).apply( (Compound)Compound.nil,  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.Segment).apply( env.lookupVariable(MigrationSymbols.KwDef).apply( env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Name).crossCons( ((Sexp)ControlEventAtoms.SuffixS).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwConstructor).apply( tableTypeCompound,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwNew).apply( env.lookupVariable(MigrationSymbols.KwConstructor).apply( tableTypeCompound,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwParam).apply( (Compound)Compound.nil,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwDef).apply( env.lookupVariable(MigrationSymbols.Name).crossCons( env.lookupVariable(MigrationSymbols.Type).crossCons( env.lookupVariable(MigrationSymbols.KwFuncall).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Name).crossCons( ((Sexp)ControlEventAtoms.SuffixS).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Index).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals);
		}
		/// <summary>
		/// Args must be a SegmentAtom; its underlying list is matched element by element.
		/// </summary>
		public Flowable MatchSegmentAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentList( ((SegmentAtom)exp).segmentValue(),  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element must be a three-part KwVbArg. Label 1 then requires exactly one more
		/// element for every frame produced.
		/// </summary>
		public Flowable MatchSegmentList( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil)
			{
				// MatchTemplateHead binds Flag1, Type and Index before label 1 runs, and
				// MatchTemplateBindings relies on Type being in the frame.
				return MatchTemplateHead( exp.car,  cframe,  env,  globals).flatmap( new GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A list of one element passes; an empty list or one with two or more elements fails.
		/// </summary>
		public Flowable MatchSingletonSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTemplateForm( exp.car,  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second parameter must also be a KwVbArg form.
		/// </summary>
		public Flowable MatchTemplateForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.KwVbArg)) != null)
			{
				return MatchTemplateBindings( ((Compound)exp).cdr,  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Flag and Name from the second parameter. Its middle part must equal, by equalp,
		/// the Type bound from the first parameter, or the match fails.
		/// </summary>
		public Flowable MatchTemplateBindings( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			bool flag = exp.Length() == 3;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, exp.car));
				exp = exp.cdr;
				// getBinding assumes Type is already bound, which holds only when this runs after
				// BindTemplateParts, as it does through label 1.
				if (cframe.getBinding(MigrationSymbols.Type).firstValue().equalp(exp.car))
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Mirrors MatchTemplateForm for the first parameter but binds all three parts without any
		/// comparison.
		/// </summary>
		public Flowable MatchTemplateHead( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.KwVbArg)) != null)
			{
				return BindTemplateParts( ((Compound)exp).cdr,  cframe,  env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The three parts are bound as Flag1, Type and Index, in order; any other count fails.
		/// </summary>
		public Flowable BindTemplateParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Index, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used when Component is not a control array. It defines Previousfieldname as Component
		/// followed by PreviousTabName. That field is declared as a private integer before
		/// component initialisation and set from Component.SelectedIndex both after initialisation
		/// and at the end of the handler. The body is rewritten by FixVarReferencesInCode, and the
		/// returned KwNop becomes the InitCode.
		/// </summary>
		public Flowable DefineAlternativeBindings( Environment env,  Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.Previousfieldname,  env.lookupVariable(MigrationSymbols.StringAppend).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( ((Sexp)ControlEventAtoms.PreviousTabName).crossCons( (Flowable)Compound.nil)),  null,  globals))).forceAllSolutions();
			// Same static cache as the other assembly methods, so all of them share a single
			// SelectedIndex compound.
			Compound selectedIndexCompound;
			if (ControlEventAtoms.SelectedIndexCompound != null)
			{
				selectedIndexCompound = ControlEventAtoms.SelectedIndexCompound;
			}
			else
			{
				selectedIndexCompound = new Compound(ControlEventAtoms.SelectedIndexPropertyName, (Compound)Compound.nil);
				ControlEventAtoms.SelectedIndexCompound = selectedIndexCompound;
			}
			// EndCode and the post-initialisation statement are the same assignment, built twice
			// from the same pieces.
			env.setVariable(MigrationSymbols.EndCode,  env.lookupVariable(MigrationSymbols.KwAssign).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Previousfieldname).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwDot).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( selectedIndexCompound,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals)).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.AddPostInitializecomponentCode).apply( env.lookupVariable(MigrationSymbols.KwAssign).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Previousfieldname).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwDot).apply( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Component).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( selectedIndexCompound,  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.AddPreInitializecomponentDeclaration).apply( env.lookupVariable(MigrationSymbols.KwDef).apply( env.lookupVariable(MigrationSymbols.Previousfieldname).crossCons( env.lookupVariable(MigrationSymbols.KwInteger).apply( (Compound)Compound.nil,  null,  globals).crossCons( env.lookupVariable(MigrationSymbols.KwPrivateModifier).apply( (Compound)Compound.nil,  null,  globals).crossCons( (Flowable)Compound.nil))),  null,  globals).crossCons( (Flowable)Compound.nil),  null,  globals).forceAllSolutions();
			// Calls the FixVarReferencesInCode closures defined at the top of DefineCoreBindings,
			// with the field name and the current Code, and stores the result back into Code. Code
			// is therefore changed before DefineCoreBindings puts it into the declaration.
			env.setVariable(MigrationSymbols.Code,  env.lookupVariable(MigrationSymbols.FixVarReferencesInCode).apply( env.lookupVariable(MigrationSymbols.Previousfieldname).crossCons( env.lookupVariable(MigrationSymbols.Code).crossCons( (Flowable)Compound.nil)),  null,  globals)).forceAllSolutions();
			// Returns a no-op as InitCode. The actual work here is the environment changes and the
			// declarations registered as side effects.
			return env.lookupVariable(MigrationSymbols.KwNop).apply( (Compound)Compound.nil,  null,  globals);
		}
		/// <summary>
		/// Matcher for rule 2. The first argument is bound to Previousfieldname and exactly one
		/// more must follow.
		/// </summary>
		public Flowable MatchSchemeArguments( Compound exp,  Environment env,  Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil)
			{
				result = result.addBinding(new Binding(MigrationSymbols.Previousfieldname, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The second argument goes through the library scheme matcher, with an
				// EllipsisMatcher over this environment as the only matcher function. Each
				// resulting frame is then flatmapped through SchMatcherInternalFunction keyed by
				// Sch.
				return new MatchSchArgs().apply( new SchMatcherFuncList( new EllipsisMatcher(env),  null),  exp.car,  result,  env,  globals).flatmap( new SchMatcherInternalFunction( MigrationSymbols.Sch,  new SchMatcherFuncList( new EllipsisMatcher(env),  null),  exp.car,  env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2. It passes Sch and a KwId form of the field name to whatever SymbolCaret
		/// is bound to.
		/// </summary>
		public Flowable ApplyMatchResult( Environment env,  Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.SymbolCaret).apply( env.lookupVariable(MigrationSymbols.Sch).crossCons( env.lookupVariable(MigrationSymbols.KwId).apply( env.lookupVariable(MigrationSymbols.Previousfieldname).crossCons( (Flowable)Compound.nil),  null,  globals).crossCons( (Flowable)Compound.nil)),  null,  globals);
		}
		/// <summary>
		/// Matcher for rule 1: exactly two arguments, bound to Previousfieldname and TheCode.
		/// </summary>
		public Flowable BindPatternAndBody( Compound exp,  Environment env,  Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(MigrationSymbols.Previousfieldname, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(MigrationSymbols.TheCode, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 1: returns the code argument untouched.
		/// </summary>
		public Flowable ReadBodyBinding( Environment env,  Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.TheCode);
		}
		/// <summary>
		/// Matcher function for rule 2's scheme matcher. It accepts only a KwId form whose single
		/// operand equals PreviousTabName.
		/// </summary>
		[System.SerializableAttribute()]
		public class EllipsisMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor but not read; the methods use their env parameter instead.
			/// </summary>
			private Environment env = null;
			public EllipsisMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Any form that is not a KwId form fails before its operands are examined.
			/// </summary>
			public Flowable MatchSymbolForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.KwId)) != null)
				{
					return CheckSingleSymbol( ((Compound)exp).cdr,  cframe,  env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only for exactly one operand equal to PreviousTabName, and returns the
			/// frame unchanged.
			/// </summary>
			public Flowable CheckSingleSymbol( Compound exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ControlEventAtoms.PreviousTabName))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Entry point called by the scheme matcher; it delegates directly to MatchSymbolForm.
			/// </summary>
			public override Flowable match( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				return MatchSymbolForm( exp,  cframe,  env,  globals);
			}
		}
	}
}

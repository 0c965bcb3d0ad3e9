/*
 * Implements a family of interpreter closures that rewrite migration expressions; the integer id
 * passed at construction picks which form apply runs. Each form first matches its argument list
 * into a frame, and a mismatch falls back to returning an empty stream, returning the call symbol,
 * or throwing. Form 0 splits a name atom on its last LetterUnderscore into ComName and EventName,
 * queries the interfaces manager and symbol table, and may rewrite ReturnType, ReturnArgs, Args
 * and the current-event variables before calling Segment. Forms 1 and 2 rebuild AmpArg
 * expressions, and form 3 returns FALSE. Pattern searches that can have more than one match are
 * resumed lazily through the numbered continuations in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	/// <summary>
	/// A closure whose behaviour is chosen by closureid rather than by subclassing, so one class
	/// serves four special forms and can recreate itself as a callback.
	/// </summary>
	[Serializable] public class SpecialFormClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the form in apply: 0 is the three-argument name check, 1 maps form 2 over two
		/// lists, 2 rewrites one AmpArg expression, 3 is the zero-argument FALSE form.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not used by the constructor; only the id and the captured
		/// environment are kept.
		/// </summary>
		public SpecialFormClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Binds the arguments for the chosen form into a frame, runs that form's body in the
		/// environment extended with the frame, and returns its result stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable argcheckstatus = null;
			
			// argcheckstatus is the matched frame on success and KStream.theEmptyStream when the
			// argument count is wrong, which is what the check after the switch looks for.
			switch(closureid)
			{
				// Exactly two arguments, bound as OldArg and NewArg.
				case 2:
					argcheckstatus = BindSegmentPair(args, env, globals);
					if(argcheckstatus != KStream.theEmptyStream)
						result = EvaluateNext(env.adjoin((Frame)argcheckstatus.getHead()), globals);
					break;
				// Accepts only an empty argument list; any argument at all counts as a mismatch
				// and takes the fallback below.
				case 3:
					if(args == Compound.nil)
					{
						argcheckstatus = PairFrame.nil;
						result = ReturnFalse(env.adjoin((Frame)argcheckstatus.getHead()), globals);
					}
					else
						argcheckstatus = KStream.theEmptyStream;
					break;
				// Exactly two arguments, bound as OldArgs and NewArgs.
				case 1:
					argcheckstatus = BindPairArgs(args, env, globals);
					if(argcheckstatus != KStream.theEmptyStream)
						result = ExpandPairForm(env.adjoin((Frame)argcheckstatus.getHead()), globals);
					break;
				// Exactly three arguments, bound as Name, Type and Args.
				case 0:
					argcheckstatus = BindThreeArgs(args, env, globals);
					if(argcheckstatus != KStream.theEmptyStream)
						result = DefineAndCheck(env.adjoin((Frame)argcheckstatus.getHead()), globals);
					break;
			}
			
			// On a mismatch, a call through Callxoperator yields no solutions, any other symbol
			// expression is returned as its own value, and anything else is reported as outside
			// the language.
			if(argcheckstatus == KStream.theEmptyStream)
			{
				if(exp == MigrationSymbols.Callxoperator)
					return KStream.theEmptyStream;
				else
					if(exp is SymbolAtom)
						return exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			
			return result;
		}

		/// <summary>
		/// Produces a closure with the same form id bound to a different environment; passing null
		/// for globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			
			return new SpecialFormClosure3(closureid, env, null);
		}

		
		
		public Flowable ReturnFalse(Environment env,Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Both elements are read with car/cdr only after Length confirms there are exactly two, so
		/// exp.cdr.car cannot run past the list.
		/// </summary>
		public Flowable BindPairArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.OldArgs, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NewArgs, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes a fresh form-2 closure, OldArgs and NewArgs to MapSegment, so each element-level
		/// rewrite is done by EvaluateBody through apply case 2.
		/// </summary>
		public Flowable ExpandPairForm(Environment env,Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.MapSegment).apply(new SpecialFormClosure3(2, env, globals).crossCons(env.lookupVariable(MigrationSymbols.OldArgs).crossCons(env.lookupVariable(MigrationSymbols.NewArgs).crossCons(Compound.nil))), null, globals);
		}
		
		public Flowable BindSegmentPair(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.OldArg, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NewArg, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateNext(Environment env,Globals globals)
		{
			return EvaluateBody(env,globals);
		}
		
		/// <summary>
		/// Takes the first value of NewArg. If it is an AmpArg form containing an element that
		/// IsString accepts, the form is rebuilt around that element and evaluated; otherwise the
		/// value is returned unchanged through the X binding.
		/// </summary>
		public Flowable EvaluateBody(Environment env,Globals globals)
		{
			Sexp qq_head = env.lookupVariable(MigrationSymbols.NewArg).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first match is used (getHead), so for an AmpArg form with two string
			// elements, S1 ends just before the first one.
			if((matchresult = MatchHead(qq_head,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Rebuilds AmpArg with S1, then the the_sexecuting result for ArgName on OldArg in
				// place of the matched element, then S2, and evaluates it with Eval in the
				// optimized environment.
				return env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.AmpArg).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(MUtils.the_sexecuting(MigrationSymbols.ArgName, env.lookupVariable(MigrationSymbols.OldArg)).crossCons(env.lookupVariable(MigrationSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals);
			}
			else if((matchresult = WrapFrame(qq_head,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// WrapFrame binds X to the head unconditionally, so this branch returns NewArg's
				// head as is.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(MigrationSymbols.X);
			}
			else
				throw new OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseKeyword);
		}
		
		public Flowable WrapFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the expression is an AmpArg functor form; the matching then runs over
		/// its argument list (the cdr), not the functor.
		/// </summary>
		public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null)
				return MatchTail(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveSegments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Searches left to right for a position where the element satisfies IsString, with S1
		/// bound to the segment of elements before that position.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframeB = cframe;
			Flowable check = null;
			
			// S1 starts as an empty segment from iseg to exp, and the same object is mutated by
			// setEnd below, so the frame always sees the prefix up to the current position.
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.S1,segment));
			
			while(exp != Compound.nil)
			{
				if((check = ProcessSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// The first successful position is returned at once; the promise (label 4)
					// resumes the scan one element later with the frame as it was before S1 was
					// bound, so later matches come lazily.
					return(check.interleave(new GenericPromise(this,4,new object[]{exp,iseg,cframeB,env,globals})));
				}
				
				exp = exp.cdr;
				// A new SegmentAtom is made on each resumption, so advancing the end here never
				// alters a segment already handed out in an earlier match.
				segment.setEnd(exp);// Update the segment variable.
			}
			
			// exp is nil here and ProcessSequence returns the empty stream for nil, so a list with
			// no accepted element produces no match.
			return ProcessSequence(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds Name to the current element, keeps only frames where IsString accepts it, then
		/// binds S2 to everything after it via continuation label 3.
		/// </summary>
		public Flowable ProcessSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
				return CheckMatchResult(BindMatchItem(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// S2 covers the whole remaining list, from exp to nil, so it never fails.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.S2,new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Filters one candidate frame by running IsString in an environment that includes it; a
		/// single result keeps the frame unless it is Globals.FALSE, and a multi-valued result
		/// keeps one copy of the frame for each non-FALSE value through label 2.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable countstatus = null;
			
			countstatus = MatchWithEnv(env.adjoin((Frame)matchresult),globals);
			
			if(countstatus == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else if(countstatus.isSingletonStream())
			{
				// The single-result stream is compared directly with Globals.FALSE, treating a
				// lone value as the stream of itself.
				if(countstatus != Globals.FALSE)
					return matchresult;
				else
					return KStream.theEmptyStream;
			}
			else
				return countstatus.flatmap(new GenericInternalFunction(this,2,new object[]{matchresult}));
		}
		
		/// <summary>
		/// Calls IsString with the Name bound by BindMatchItem.
		/// </summary>
		public Flowable MatchWithEnv(Environment env,Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindMatchItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Name,exp));
		}
		
		/// <summary>
		/// Length is checked first so the three car/cdr steps cannot run past the list; any other
		/// count yields the empty stream and apply's fallback.
		/// </summary>
		public Flowable BindThreeArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Type,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines ReturnType and ReturnArgs from Type and Args before EvaluateSymbolCheck runs, so
		/// the later setVariable calls in DefineEnvVariables and AssignResult have bindings to
		/// update, and the final Segment call reads whatever they left.
		/// </summary>
		public Flowable DefineAndCheck(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.ReturnType, env.lookupVariable(MigrationSymbols.Type))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.ReturnArgs, env.lookupVariable(MigrationSymbols.Args))).forceAllSolutions();
			
			// Run only for its side effects on the environment; its result is forced and
			// discarded.
			EvaluateSymbolCheck(env,globals).forceAllSolutions();
			
			// Segment receives ReturnType and ReturnArgs as they stand after the check.
			return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ReturnType).crossCons(env.lookupVariable(MigrationSymbols.ReturnArgs).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Tries to split the first value of Name, a string, at a LetterUnderscore into ComName and
		/// EventName and continues with CheckAndBranch. Names that do not split only record
		/// CurrentEventArgs when EventDeclaration accepts Name and Args.
		/// </summary>
		public Flowable EvaluateSymbolCheck(Environment env,Globals globals)
		{
			Sexp match_head = env.lookupVariable(MigrationSymbols.Name).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			// Only the first split is used; because EventName may not contain LetterUnderscore,
			// that split falls at the last one, for example characters a L b L c give ComName a L
			// b and EventName c.
			if((matchresult = BindStringChars(match_head,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return CheckAndBranch(env,globals);
			}
			else
			{
				// The non-matching branch adjoins the head of the empty PairFrame, then applies
				// EventDeclaration to Name and Args directly.
				cframe = PairFrame.nil;
				env = env.adjoin((Frame)cframe.getHead());
				
				if((env.lookupVariable(MigrationSymbols.EventDeclaration).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE)
					return Globals.TRUE;
				else
					return env.setVariable(MigrationSymbols.CurrentEventArgs, env.lookupVariable(MigrationSymbols.Args));
				
			}
		}
		
		/// <summary>
		/// When EventDeclaration rejects Name and Args, the interface checks on ComName decide
		/// whether DefineEnvVariables narrows Type and Args. When EventDeclaration accepts them,
		/// DefineFlags records the current event instead. Afterwards, classes for which
		/// ImplementsAClass on Name is not FALSE also go through DefineBindings.
		/// </summary>
		public Flowable CheckAndBranch(Environment env,Globals globals)
		{
			((env.lookupVariable(MigrationSymbols.EventDeclaration).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				? ((MUtils.the_sexecuting(MigrationSymbols.IsInterfaceImplementedByClass, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.ComName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
					? Globals.FALSE
					: env.lookupVariable(MigrationSymbols.IsTypeCompleteNameToActivex).apply(MUtils.the_sexecuting(MigrationSymbols.GetFullInterfaceName, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.ComName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE
					? Globals.TRUE
					: DefineEnvVariables(env,globals)
				: DefineFlags(env,globals)).forceAllSolutions();
			
			// The ImplementsAClass test is independent of the branch above and runs in the same
			// environment, so both may update the event variables.
			return (MUtils.the_sexecuting(MigrationSymbols.ImplementsAClass, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)?Globals.TRUE: DefineBindings(env,globals);
			
		}
		
		/// <summary>
		/// Builds the interface's complete name from ComName through AmpType and GetCompleteName,
		/// then appends DotSeparator and EventName to get the member's complete name.
		/// </summary>
		public Flowable DefineBindings(Environment env,Globals globals)
		{
			
			((Sexp)env.defineVariable(MigrationSymbols.InterfaceCompleteName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.AmpType).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.ComName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			((Sexp)env.defineVariable(MigrationSymbols.InterfaceMemberCompleteName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.InterfaceCompleteName).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			
			// Only members for which MemberHasExternalCorrection is not FALSE have their argument
			// list rewritten by AssignResult.
			return env.lookupVariable(MigrationSymbols.MemberHasExternalCorrection).apply(env.lookupVariable(MigrationSymbols.InterfaceMemberCompleteName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : AssignResult(env,globals);
		}
		
		/// <summary>
		/// Looks up the member's type in the symbol table and, if it is an AmpFunType form of
		/// exactly two parts, replaces ReturnArgs with MergeArgs of Name, the type's argument
		/// segment and Args.
		/// </summary>
		public Flowable AssignResult(Environment env,Globals globals)
		{
			Sexp capture_match = MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.CompleteNameToExp).apply(env.lookupVariable(MigrationSymbols.InterfaceMemberCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			if((matchresult = BindFirstItem(capture_match,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// InterfaceArgs comes from the pattern frame adjoined just above, while Name and
				// Args still resolve through the enclosing environment.
				return env.setVariable(MigrationSymbols.ReturnArgs, env.lookupVariable(MigrationSymbols.MergeArgs).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.InterfaceArgs).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil))), null, globals));
			}
			
			// Returned when the member's type does not have the AmpFunType shape, leaving
			// ReturnArgs as it was.
			return Compound.nil;
		}
		
		public Flowable BindFirstItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpFunType)) != null)
				return BindSingleArg(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two elements after the functor: the first is bound to ReturnType in the
		/// pattern frame and the second must be a segment atom.
		/// </summary>
		public Flowable BindSingleArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			// exp.cdr == nil ensures the second element is the last, so a three-part form fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ExtractSegment(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds InterfaceArgs to the whole contents of the segment atom; anything that is not a
		/// SegmentAtom fails the match.
		/// </summary>
		public Flowable ExtractSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
				return SegmentTail(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable SegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentAtom(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.InterfaceArgs,new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Resolves ComName to a complete type name through AmpId, GetType and GetCompleteName. If
		/// IsTypeCompleteNameToActivex does not reject that name, Args is narrowed with
		/// ForceIntToShort, and the current event name and arguments are then recorded.
		/// </summary>
		public Flowable DefineFlags(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.CompCompleteName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.ComName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			((env.lookupVariable(MigrationSymbols.IsTypeCompleteNameToActivex).apply(env.lookupVariable(MigrationSymbols.CompCompleteName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.ForceIntToShort).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			// Runs after the possible ForceIntToShort rewrite, so CurrentEventArgs gets the
			// converted arguments when the conversion applied.
			env.setVariable(MigrationSymbols.CurrentEventArgs, env.lookupVariable(MigrationSymbols.Args)).forceAllSolutions();
			
			return env.setVariable(MigrationSymbols.CurrentEventName, env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend(Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Applies ForceIntToShort to both Type and Args and stores them as ReturnType and
		/// ReturnArgs, which DefineAndCheck then passes to Segment.
		/// </summary>
		public Flowable DefineEnvVariables(Environment env,Globals globals)
		{
			env.setVariable(MigrationSymbols.ReturnType,env.lookupVariable(MigrationSymbols.ForceIntToShort).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			
			return env.setVariable(MigrationSymbols.ReturnArgs, env.lookupVariable(MigrationSymbols.ForceIntToShort).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Only string atoms can be split; they are matched as their list of characters.
		/// </summary>
		public Flowable BindStringChars(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is StringAtom)
				return StringCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable StringCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveChars(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Scans each position as a possible split point, binding ComName to the characters before
		/// it, and lets TestHeadNotEqual decide whether a split there is valid.
		/// </summary>
		public Flowable InterleaveChars(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframeB = cframe;
			Flowable check = null;
			
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.ComName,segment));
			
			while(exp != Compound.nil)
			{
				if((check = TestHeadNotEqual(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Returns the first valid split, with label 1 lazily resuming the scan one
					// character later from the frame without ComName.
					return(check.interleave(new GenericPromise(this,1,new object[]{exp,iseg,cframeB,env,globals})));
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);// Update the segment variable.
			}
			
			return TestHeadNotEqual(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The split point must be a LetterUnderscore character; it is consumed and belongs to
		/// neither ComName nor EventName.
		/// </summary>
		public Flowable TestHeadNotEqual(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(VbUpgradeAtoms.LetterUnderscore))
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return IterateSegments(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds EventName to the rest of the characters and succeeds only if none of them is
		/// LetterUnderscore; a trailing LetterUnderscore gives an empty EventName.
		/// </summary>
		public Flowable IterateSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable check = null;
			Frame cframeB = cframe;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.EventName,segment));
			
			while(exp != Compound.nil)
			{
				// CheckNotMatch fails on a LetterUnderscore, and ReturnIfNil then fails because
				// exp is not yet nil, so a second LetterUnderscore rejects this split.
				if((check = CheckNotMatch(exp.car,cframeB,env,globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue directly; otherwise each frame
					// continues through label 0 from the element after this one.
					if(check.isSingletonStream())
						cframeB = (Frame)check.getHead();
					else
					{
						return(check.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals})));
					}
				}
				else// Check has failed.
					return ReturnIfNil(exp,cframe,env,globals);
				
				segment.setEnd(exp);
			}
			
			return ReturnIfNil(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Inverts CheckEqualp: passes the frame through for any character other than
		/// LetterUnderscore.
		/// </summary>
		public Flowable CheckNotMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(CheckEqualp(exp,cframe,env,globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Succeeds only when all characters have been consumed.
		/// </summary>
		public Flowable ReturnIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckEqualp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.LetterUnderscore))
				return KStream.theEmptyStream;
			else return cframe;
		}
		
		/// <summary>
		/// Dispatches continuations created with this closure: labels 4 and 1 resume the segment
		/// and character scans one element further on, 3 binds S2 into the frame given as arg, 2
		/// keeps the saved frame for a non-FALSE IsString value, and 0 resumes IterateSegments with
		/// the frame given as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch(label)
			{
				case 4:
					result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result = BindSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// arg is one value of the IsString stream; a FALSE value drops the saved frame by
				// returning the empty stream.
				case 2:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					result = InterleaveChars(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = IterateSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			
			return result;
		}
	}
}

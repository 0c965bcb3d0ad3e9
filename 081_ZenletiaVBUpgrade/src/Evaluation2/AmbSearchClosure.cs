/*
 * Implements five bodies chosen by closureid: 0 appends a name/value pair to ByrefUserHints, 1
 * loads user hints unless already flagged as loaded, 2 looks up the hint for a feature, sub and
 * argument, 3 loads hints and hands them to MapSegment with a kind-4 closure, and 4 rewrites one
 * sub's argument declaration from a single hint. apply checks the argument list against a fixed
 * shape, binds its parts in a new frame, adjoins that frame to the closure's environment and runs
 * the chosen body. Matchers return a Frame on success or KStream.theEmptyStream on failure. Steps
 * that can yield more than one solution resume lazily through call, keyed by an integer label.
 * ByrefUserHints, ByrefUserHintsLoadedP and ArgumentsInfoGlobal are the state the bodies share
 * through the environment.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// One class serves all five bodies; closureid, set in the constructor and kept by getcopy,
	/// decides which body apply runs.
	/// </summary>
	[System.Serializable]
	public class AmbSearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Body of kind 3, run with no arguments: it loads the hints, then maps a kind-4 closure
		/// over ByrefUserHints, and always returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The one-element argument list is built once and stored in
			// WellKnownAtoms.CompoundSlot06, so every later call reuses the same list object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound hintArgs =WellKnownAtoms.CompoundSlot06;
			if (hintArgs==null)
			{
				hintArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.KeepByRefAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				WellKnownAtoms.CompoundSlot06=hintArgs;
			}
			// forceAllSolutions runs the load to completion, so ByrefUserHints is filled before it
			// is read on the next line.
			env.lookupVariable(SymbolCatalog.LoadUserHints).apply(hintArgs,null,globals).forceAllSolutions();
			// The kind-4 closure takes exactly one (Epair FullName Val) form, the same shape
			// AddRuleClause appends to ByrefUserHints. That closure is built with this call's env
			// and globals.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(new AmbSearchClosure(4,env,globals).crossCons(env.lookupVariable(SymbolCatalog.ByrefUserHints).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Parses the arguments for kind 4: the list must hold exactly one element, and that
		/// element must be an Epair form with two parts. On any other shape the empty stream is
		/// returned and apply falls back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp has exactly one element. For an empty list, or a list of two or
			// more, the empty stream below is returned.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFormBody(exp.car,frame,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exp only if WfeHelper sees it as a form headed by Epair; the functor's arguments
		/// (the cdr) go on to BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FullName to the first argument and Val to the second, and returns the grown frame
		/// as a one-frame result. Exactly two arguments are required; one or three give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullName,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of kind 4, for one hint with FullName and Val bound. The steps run in a fixed
		/// order, each forced: split the name, choose Mod, fetch the sub's stored arguments,
		/// rebuild the declaration, then store it back under SubName in ArgumentsInfoGlobal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SubName and ArgName come from the left and right sides of FullName. Both must be
			// defined before ResolveDefinitions reads SubName and RunSearch reads ArgName.
			env.defineVariable(SymbolCatalog.SubName,env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ArgName,env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			// Mod is a segment holding one AmpByval form when Val is not EqualP to TrueAtom, and
			// an empty segment otherwise. RunSearch splices it into the rebuilt &arg form either
			// way.
			env.defineVariable(SymbolCatalog.Mod,env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Val).crossCons(WellKnownAtoms.TrueAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpByval).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
			// SubDecl is defined as nil first so that RunSearch has a binding to update with
			// setVariable.
			env.defineVariable(SymbolCatalog.SubDecl,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// ArgumentsValue is the stored argument list for SubName, and may be Compound.nil when
			// nothing is found (see ResolveDefinitions).
			env.defineVariable(SymbolCatalog.ArgumentsValue,ResolveDefinitions(env,globals)).forceAllSolutions();
			RunSearch(env,globals).forceAllSolutions();
			// The Puthash result is the result of the whole body; it stores the SubDecl that
			// RunSearch built under SubName.
			return env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.SubName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(env.lookupVariable(SymbolCatalog.SubDecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

		/// <summary>
		/// Searches ArgumentsValue for the &amp;arg form whose argument name equals ArgName. If one
		/// is found, SubDecl becomes the same list with that form's run of AmpByval forms replaced
		/// by Mod. Only the first solution of the match is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An Epair form is built here so that MatchFirstForm can take it apart. The match
			// succeeds only if ArgumentsValue is a SegmentAtom.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp =env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ArgName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: ArgumentsValue holds [P, (AmpArg O B Ty ArgName D1), Q], where O is an
			// AmpOptional form and B is an AmpByval form. The match gives R1=[P], Opt=[O], T=Ty,
			// A=ArgName, Default=[D1] and R2=[Q].
			if (!((result=MatchFirstForm(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// SubDecl = R1 ++ [(AmpArg Opt... Mod... T A Default...)] ++ R2, wrapped by
				// Segment. The ByvalP run is left out, so the old AmpByval markers are dropped in
				// favour of Mod.
				return env.setVariable(SymbolCatalog.SubDecl,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.R1).crossAppend(env.lookupVariable(SymbolCatalog.AmpArg).apply(env.lookupVariable(SymbolCatalog.Opt).crossAppend(env.lookupVariable(SymbolCatalog.Mod).crossAppend(env.lookupVariable(SymbolCatalog.T).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.Default).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.R2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
			}
			// No declaration for ArgName was found, so a fresh one is made: (&arg Mod...
			// (&variant) ArgName). It is appended after the arguments already held in
			// ArgumentsValue.
			result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			return env.setVariable(SymbolCatalog.SubDecl,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ArgumentsValue).crossAppend(env.lookupVariable(SymbolCatalog.AmpArg).apply(env.lookupVariable(SymbolCatalog.Mod).crossAppend(env.lookupVariable(SymbolCatalog.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
		}

		/// <summary>
		/// First step of the pattern that RunSearch matches: exp must be an Epair form, and its
		/// arguments go to BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
			{
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds ArgName to the first argument of the Epair form, which here is the ArgName value
		/// RunSearch put there. The rest must be exactly one element, the segment to search. An
		/// empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgName,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// True only when exactly one element follows the name; any other count means no match.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSegmentArgument(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The element after the name must be a SegmentAtom. Its list of elements, taken from
		/// segmentValue, is what gets scanned for the &amp;arg form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The scan starts with both the cursor and the segment start at the head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Tries each list position in turn as the place of the &amp;arg form. R1 is bound to the
		/// elements before that position. On the first position that matches, it returns that
		/// result and interleaves a promise that resumes the scan one element later, so later
		/// matches come lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame keeps the incoming frame without R1. The resumed scan (label 9) starts from it
			// and builds a new R1 segment of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment =new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// currentSegment is shared by reference with the R1 binding. Moving its end on each
			// failed step keeps R1 equal to the prefix before the position being tried. It is not
			// moved after a hit, because the method returns at once.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R1,currentSegment));
			while (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!((result=MatchSequenceItem(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 9 in call reruns this method on exp.cdr with the same iseg and the
					// original frame.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new Object[5]{ exp , iseg , frame , env , globals }));
				}
				exp=exp.cdr;
				// Example: for [a, b, c], the first try is at a with R1=[]; if a fails, R1 becomes
				// [a] and b is tried.
				currentSegment.setEnd(exp);
			}
			// Reached only when the whole list was scanned without a match. MatchSequenceItem
			// gives the empty stream for an empty list, so this returns no solutions.
			return MatchSequenceItem(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches one list position: the head must be an AmpArg form. Each frame that results then
		/// goes through label 8 to bind R2 to the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFunctorItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new Object[3]{ exp.cdr , env , globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 8 arrives here with the rest of the list after the matched &amp;arg form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// R2 is bound to a segment from exp to the end of the list. This step always succeeds,
		/// including for an empty rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts only a form headed by AmpArg and hands its arguments to MatchFunctorArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpArg))!=null)
			{
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the AmpOptional scan at the head of the &amp;arg form's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorSequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Greedily binds Opt to the longest leading run of bare AmpOptional forms, then passes the
		/// rest to MatchTail. There is no backtracking to a shorter run: the first element that is
		/// not an AmpOptional form ends the run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment =new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// As in MatchSegmentSequence, the Opt binding shares currentSegment, so each setEnd
			// below makes Opt cover one more matched element.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Opt,currentSegment));
			while (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Each element is tested against frame, which has no Opt binding; the frame that
				// carries Opt (cframe) is the one passed to MatchTail.
				if (!((result=MatchElement(exp.car,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp=exp.cdr;
					// A single solution lets the loop go on in place. With several, each one
					// resumes the scan through label 7 with the frame it produced.
					if (result.isSingletonStream())
					{
						frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						// exp has already moved past the matched element, so the resumed scan
						// starts at the next one.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new Object[4]{ exp , iseg , env , globals }));
					}
				}
				else
				{
					// The first element that is not a bare AmpOptional form ends the Opt run;
					// matching goes on from that element.
					return MatchTail(exp, cframe, env, globals);
				}
				currentSegment.setEnd(exp);
			}
			return MatchTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// An element of the Opt run must be exactly a form headed by AmpOptional with no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchEmptyForm(exp,cframe,env,globals);
		}

		/// <summary>
		/// Starts the AmpByval run at the element where the Opt run stopped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequenceRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same greedy scan as MatchFunctorSequence, but over bare AmpByval forms: it binds ByvalP
		/// to the run and hands the rest to MatchRemainder. Label 6 resumes it when one element
		/// gives several solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment =new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// ByvalP is bound here but never read by RunSearch's rebuild, which is how the old
			// AmpByval markers are dropped.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ByvalP,currentSegment));
			while (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!((result=MatchNextElement(exp.car,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp=exp.cdr;
					if (result.isSingletonStream())
					{
						frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new Object[4]{ exp, iseg, env, globals }));
					}
				}
				else
				{
					// The first element that is not a bare AmpByval form starts the part bound as
					// T, A and Default.
					return MatchRemainder(exp,cframe,env,globals);
				}
				currentSegment.setEnd(exp);
			}
			return MatchRemainder(exp,cframe,env,globals);
		}

		/// <summary>
		/// An element of the ByvalP run must be a form headed by AmpByval with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOperatorForm(exp,cframe,env,globals);
		}

		/// <summary>
		/// After both marker runs, needs at least two more elements: T is bound to the first and A
		/// to the second. A must be EqualP to ArgName. Anything after A becomes Default through
		/// label 5. With fewer than two elements left, the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// T takes whatever element follows the marker runs, with no check on its shape.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// A is bound first, then CombineMatchResult keeps the frame only if A equals
				// ArgName. Example: for the tail [Ty, x, D1] with ArgName = x, T=Ty, A=x and
				// Default=[D1].
				return CombineMatchResult(BindMatchItem(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new Object[3]{ exp.cdr , env , globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 5 arrives here with the elements that follow A.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBodySegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Default is bound to a segment from exp to the end, and may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Default,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Keeps matchresult, a frame holding A, only when EqualP(ArgName, A) evaluated in that
		/// frame gives some non-FALSE answer. A single answer is checked directly; several are
		/// filtered one by one through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
				// matchresult is adjoined as a frame so that LookupMatchResult sees A alongside
				// ArgName from the outer environment.
				if (!((result=LookupMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(result.isSingletonStream()))
					{
						// Label 4 turns each non-FALSE answer into matchresult and each FALSE
						// answer into no solution.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new Object[1]{ matchresult }));
					}
					// For a single answer, result itself is compared to Globals.FALSE; a FALSE
					// answer falls through to the empty stream.
					if (!((result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
					{
						return matchresult;
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The test behind CombineMatchResult: is the candidate argument name A EqualP to the
		/// ArgName being sought?
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ArgName).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds A to the element; always succeeds and returns the grown frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.A,exp));
			return cframe;
		}

		/// <summary>
		/// Accepts only a form headed by AmpByval; MatchOperatorTail then requires it to have no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpByval))!=null)
			{
				return MatchOperatorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with the frame unchanged only for an empty argument list, so a form that
		/// carries arguments does not count as a marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a form headed by AmpOptional; MatchEmptyTail then requires it to have no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpOptional))!=null)
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with the frame unchanged only for an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Finds the stored argument list for SubName in ArgumentsInfoGlobal. A stored non-nil
		/// value is returned as is; a nil lookup goes to ApplyDefinition, which may strip a project
		/// prefix from SubName and look again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of Gethash is used.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp =env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.SubName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// CheckEmptyExpression matches only Compound.nil, so this branch is the path for a
			// missing entry.
			if (!((result=CheckEmptyExpression(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return ApplyDefinition(env,globals);
			}
			// For any non-nil value, Value is bound to it and then read back as the result.
			if (!((result=BindDefinitionName(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.Value);
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
		}

		/// <summary>
		/// Always succeeds, binding Value to expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value,expr));
			return cframe;
		}

		/// <summary>
		/// Builds ProjectNameQualification from ProjectName followed by DotStringAtom. Only when
		/// StartsWithP holds for that qualification and SubName does the second lookup run;
		/// otherwise the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ProjectNameQualification is defined in this adjoined environment so that
			// ContinueDefinition can read it.
			env.defineVariable(SymbolCatalog.ProjectNameQualification,env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			// A FALSE answer from StartsWithP means no second lookup, and Compound.nil becomes
			// ArgumentsValue.
			return env.lookupVariable(SymbolCatalog.StartsWithP).apply(env.lookupVariable(SymbolCatalog.ProjectNameQualification).crossCons(env.lookupVariable(SymbolCatalog.SubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:ContinueDefinition(env,globals);
		}

		/// <summary>
		/// Replaces ProjectNameQualification inside SubName with EmptyStringAtom, then repeats the
		/// Gethash lookup with the new name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SubName is changed with setVariable, not defined again, and the lookup on the next
			// line reads the changed value.
			env.setVariable(SymbolCatalog.SubName,env.lookupVariable(SymbolCatalog.StringReplace).apply(env.lookupVariable(SymbolCatalog.SubName).crossCons(env.lookupVariable(SymbolCatalog.ProjectNameQualification).crossCons(WellKnownAtoms.EmptyStringAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.SubName).crossCons(env.lookupVariable(SymbolCatalog.ArgumentsInfoGlobal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// A frame-returning test that succeeds only when expr is Compound.nil; any other value
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(expr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Parses the arguments for kind 2: exactly three, bound in order to FeatureName, SubName
		/// and ArgName. Any other count gives the empty stream and apply falls back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length()==3)
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FeatureName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SubName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgName,exp.car));
				exp=exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of kind 2: loads the hints for FeatureName, then returns the value of the hint
		/// whose name matches the qualified argument name, or NoSetAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The load is forced before the lookup so that ByrefUserHints is filled first.
			env.lookupVariable(SymbolCatalog.LoadUserHints).apply(env.lookupVariable(SymbolCatalog.FeatureName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			return ResolveQueryResult(env,globals);
		}

		/// <summary>
		/// Joins ProjectName, CurrentModuleName, SubName and ArgName with DotStringAtom between
		/// each pair, then searches ByrefUserHints for the first (Epair name value) entry whose
		/// name is EqualP to the joined string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Epair form pairs the joined name with ByrefUserHints, so MatchQueryItem can bind
			// FullName to the name and scan the hints segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp =env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.SubName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ByrefUserHints).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first matching hint counts; later matches offered by the interleaved stream
			// are never read.
			if (!((result=MatchQueryItem(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Val is bound by BindQueryArgument to the second part of the matching hint.
				return env.lookupVariable(SymbolCatalog.Val);
			}
			result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// No hint matched, so the fixed NoSetAtom is returned.
			return WellKnownAtoms.NoSetAtom;
		}

		/// <summary>
		/// Accepts only an Epair form and hands its arguments to MatchQueryArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
			{
				return MatchQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FullName to the joined name, then requires exactly one more element, the hints
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullName,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True only when exactly one element follows the name.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchQuerySegment(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The hints value must be a SegmentAtom; otherwise there is no match and
		/// ResolveQueryResult returns NoSetAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchQuerySegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchQuerySequence(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Tries each hint position in turn. S1 is bound to the hints before that position. On a
		/// hit it returns that result and interleaves a promise (label 3) that resumes the scan at
		/// the next hint, starting from the frame without S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment =new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// S1 shares currentSegment, so each setEnd after a failed try grows S1 by one hint.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,currentSegment));
			while (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!((result=MatchQueryTail(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 3 in call reruns this method on exp.cdr with the same iseg and the
					// original frame.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new Object[5]{ exp , iseg , frame , env , globals }));
				}
				exp=exp.cdr;
				currentSegment.setEnd(exp);
			}
			return MatchQueryTail(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the hint at the head of exp. Each frame that results then goes through label 2,
		/// which binds S2 to the hints after it. An empty list gives the empty stream, which ends
		/// the scan at its last step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchQueryHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new Object[3]{ exp.cdr , env , globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 2 arrives here with the hints that follow the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindQueryRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// S2 is bound to a segment from exp to the end of the list; this always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A hint must be an Epair form; its two parts go to MatchQueryBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
			{
				return MatchQueryBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds S to the hint's name and keeps the frame only if S equals FullName. The remaining
		/// parts then go through label 1 to bind Val.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The name test runs before Val is bound, so hints with other names are rejected
				// without looking at their values.
				return CombineQueryResult(BindQueryItem(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[3]{ exp.cdr , env , globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one part after the name and binds Val to it. A hint with no value, or
		/// with extra parts, does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val,exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filter as CombineMatchResult, applied to EqualP(S, FullName): a single non-FALSE
		/// answer keeps matchresult, and several are filtered through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineQueryResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
				// matchresult is adjoined as a frame so that S is visible next to FullName.
				if (!((result=LookupQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(result.isSingletonStream()))
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[1]{ matchresult }));
					}
					if (!((result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
					{
						return matchresult;
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The test behind CombineQueryResult: is the hint name S EqualP to the qualified FullName?
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.S).crossCons(env.lookupVariable(SymbolCatalog.FullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}

		/// <summary>
		/// Always succeeds, binding S to the hint name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S,exp));
			return cframe;
		}

		/// <summary>
		/// Parses the arguments for kind 1: exactly one, bound to FeatureName. Any other count
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FeatureName,exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of kind 1. If ByrefUserHintsLoadedP is already non-FALSE it returns TRUE without
		/// loading; otherwise it runs InitializeSearchState and returns that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFlagAndSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Trace: a loaded flag that is non-FALSE makes the inner choice FALSE, so the outer
			// choice returns TRUE. A FALSE flag makes the inner choice TRUE, so the loader runs.
			// The flag is not keyed by FeatureName, so once it is set, a call with any feature
			// returns TRUE.
			return (env.lookupVariable(SymbolCatalog.ByrefUserHintsLoadedP).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:InitializeSearchState(env,globals);
		}

		/// <summary>
		/// Sets the loaded flag, then reads the solution file option and the project path of the
		/// current project. These, together with ProjectName and FeatureName, are passed as strings
		/// to Utils.GetUserHints. The returned text is read, evaluated, and stored as
		/// ByrefUserHints.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeSearchState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The flag is set before anything is loaded, so a call made while loading is under way
			// already sees it as set.
			env.setVariable(SymbolCatalog.ByrefUserHintsLoadedP,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// SolName and PrjPath are defined in this call's environment only so that they can be
			// unwrapped as strings below.
			env.defineVariable(SymbolCatalog.SolName,env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOption).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(WellKnownAtoms.SolutionFileAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.PrjPath,env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetPath).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			// Data flow: four unwrapped strings go to GetUserHints, the result is wrapped,
			// ReadFromString parses it, and Eval runs it in env.optimize(). That value becomes
			// ByrefUserHints, and the result of setVariable is returned.
			return env.setVariable(SymbolCatalog.ByrefUserHints,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ReadFromString).apply(Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(Utils.GetUserHints(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.SolName)),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.PrjPath)),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.ProjectName)),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolCatalog.FeatureName)))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
		}

		/// <summary>
		/// Parses the arguments for kind 0: exactly two, bound to ArgCompleteName and Value. Any
		/// other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseDefinitionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length()==2)
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgCompleteName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value,exp.car));
				exp=exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of kind 0: appends one (Epair ArgCompleteName Value) form to the end of
		/// ByrefUserHints, then calls UpdateByrefUserHints with no arguments and returns its
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRuleClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new pair goes after the existing hints. Because RunQuery uses only the first
			// match, an earlier hint with the same name is the one a lookup returns.
			env.setVariable(SymbolCatalog.ByrefUserHints,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ByrefUserHints).crossAppend(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ArgCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.UpdateByrefUserHints).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}

		/// <summary>
		/// Resumes a deferred step. label matches the number given to the GenericPromise or
		/// GenericInternalFunction that was created, state holds the values saved at that point,
		/// and arg is the solution being processed, if any.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch (label) {
			case 10:
				// Label 10, from apply kind 4 called as CallXOperator: each frame is adjoined to
				// this closure's environment and SolveAll runs on it. The environment passes
				// through the static InternalFunction.addjoinresult on the way.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				return SolveAll(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			case 9:
				// Labels 9 and 3 resume a segment scan: state[0] is the position of the last hit,
				// so the scan goes on at its cdr.
				return MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			case 8:
				// Labels 8, 7, 6, 5, 2 and 1 continue a match with arg, cast to Frame, as the
				// frame just produced.
				return MatchPatternTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			case 7:
				return MatchFunctorSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			case 6:
				return MatchSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			case 5:
				return MatchBodyTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			case 4:
				// Labels 4 and 0 are the filters for CombineMatchResult and CombineQueryResult: a
				// non-FALSE arg yields the saved frame in state[0], and a FALSE one yields no
				// solution.
				if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					break;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			case 3:
				return MatchQuerySequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			case 2:
				return BindQuerySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			case 1:
				return BindQueryArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			case 0:
				if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					break;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}

		/// <summary>
		/// Selects the body that apply runs, 0 to 4. Any other value matches no case in apply,
		/// which then returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is accepted but not stored; each body gets globals from the call to apply
		/// instead.
		/// </summary>
		public AmbSearchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Dispatches on closureid. checkOutOfTheLanguage holds the frame built from args, or
		/// KStream.theEmptyStream when args do not fit the shape for that kind. exp is the calling
		/// mode: CallXOperator asks for every solution.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkOutOfTheLanguage =null;
			switch (closureid) {
			// Kind 4 runs SolveAll directly on the single parsed frame, unless the mode is
			// CallXOperator; in that mode the frames are mapped lazily through label 10.
			case 4:
				if (!((checkOutOfTheLanguage=ParseSingleForm(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!((exp==SymbolCatalog.CallXOperator)))
					{
						result=SolveAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkOutOfTheLanguage.getHead()),globals);
					}
					else
					{
						// Returns here directly, so the fallback below is skipped for this mode.
						return checkOutOfTheLanguage.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new Object[1]{ globals }));
					}
				}
				break;
			case 3:
				// Kind 3 accepts only an empty argument list and runs RunProgram with an empty
				// frame adjoined.
				if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					checkOutOfTheLanguage=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result=RunProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkOutOfTheLanguage.getHead()),globals);
				}
				else
				{
					checkOutOfTheLanguage=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Kind 2: three arguments, then a lookup of one hint value.
			case 2:
				if (!((checkOutOfTheLanguage=BindThreeArguments(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result=RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkOutOfTheLanguage.getHead()),globals);
				}
				break;
			case 1:
				// Kind 1: one feature name, then a load of hints if the flag is not yet set.
				if (!((checkOutOfTheLanguage=ParseQueryPattern(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result=CheckFlagAndSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkOutOfTheLanguage.getHead()),globals);
				}
				break;
			case 0:
				// Kind 0: a name and a value, then an append to ByrefUserHints.
				if (!((checkOutOfTheLanguage=ParseDefinitionPair(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result=AddRuleClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkOutOfTheLanguage.getHead()),globals);
				}
				break;
			}
			// Runs when the arguments did not fit the shape for this kind.
			if (checkOutOfTheLanguage==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In CallXOperator mode a mismatch simply means no solutions.
				if (exp==SymbolCatalog.CallXOperator)
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a SymbolAtom in exp is returned as the result; any other exp is an
					// error.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but takes the given environment; the null globals is not stored
		/// by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AmbSearchClosure(closureid,env,null);
		}

	}

	}

/*
 * Turns an identifier reference into a rewritten Result expression, and supplies the pattern
 * matchers, condition checks and logging step it relies on. All of these are methods of a closure
 * that read and write named variables of the environment they are given. ResolveIdentifierResult
 * rewrites only when Result is null, choosing among three rewrites by testing Self and NewIdName,
 * and hands the non-enum case to ResolveNonEnumResult, which uses IsIdMarkerLeftSide to decide
 * whether to check scope. The Match methods take an expression and a binding frame and return a
 * stream of frames, where the empty stream means no match, and the predicates IsIdMarkerLeftSide
 * and IsFunTypeMatch collapse that into TRUE or FALSE. LoggedNotSupportedWarn is shared state
 * between the two ends: the resolve path clears it and LogUnsupportedClass sets it.
 */
using System;

using Zenletia.Kablok.Runtime.matcher;
  
namespace Zenletia.VBUpgrade.AmbEvaluation
{
	
	////////////////////////////////////BEGIN MODEL STORE////////////////////////////////////////////
	#region BEGIN MODEL STORE
	
	public partial class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reads Result, Self, NewIdName and LeftSide from env, leaves its answer in Result and
		/// returns it. One conditional picks a single branch. A Result that IsNull reports as not
		/// null gives TRUE and is kept. Otherwise, a Self that IsEnumElement rejects goes to
		/// ResolveNonEnumResult. Otherwise, a NewIdName that IsValidIdentifier rejects gets
		/// FixEnumWithInvalidName(Self, NewIdName). Otherwise, Result becomes DotKeyword over
		/// ResRefAsType(LeftSide) and IdKeyword(NewIdName). The chosen branch's stream is forced
		/// before the mapping step below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveIdentifierResult(
			
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			((object) env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (object) env.lookupVariable(UpgradeSymbols.IsEnumElement).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ResolveNonEnumResult(env, globals): (object) env.lookupVariable(UpgradeSymbols.IsValidIdentifier).apply(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
			env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.FixEnumWithInvalidName).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : 
			env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResRefAsType).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions()
			;
			
			// Reached on every branch, including one where Result was already set:
			// MapManagedTlbEnumElement receives Self and the current Result, and its answer
			// replaces Result, so this mapping sees whichever rewrite was chosen above.
			env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.MapManagedTlbEnumElement).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			// Clears the flag that LogUnsupportedClass sets to TRUE, so each resolve leaves it
			// FALSE.
			env.setVariable(UpgradeSymbols.LoggedNotSupportedWarn,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			
			// Returns the variable read back from env rather than the value of any one branch, so
			// the caller gets Result as it stands after the mapping step.
			return env.lookupVariable(UpgradeSymbols.Result);
		}
		
		/// <summary>
		/// Builds Result for an identifier whose Self is not an enum element;
		/// ResolveIdentifierResult calls it only when Result is null. Before the rewrite it may
		/// send SetInfo to LeftSide, but only when LeftSide is an IdMarker form, IsLocalVar reports
		/// it as not local, and SegmentIncludes finds its name and type pair within LocalScope. The
		/// returned stream assigns DotKeyword over ResArrow(LeftSide) and IdKeyword(NewIdName) to
		/// Result; this differs from the enum path in using ResArrow where that path uses
		/// ResRefAsType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNonEnumResult(
			
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			// Stays FALSE unless every test below passes, so any failed test skips the SetInfo
			// call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_inscope = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Only an IdMarker form on the left side is checked against the symbol table; any
			// other shape leaves the scope test FALSE.
			if((object) IsIdMarkerLeftSide(env, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Inverts the answer of IsLocalVar sent to SymbolTable: FALSE there gives TRUE
				// here, and any other answer gives FALSE. For example, a LeftSide the table
				// reports as local yields FALSE here, and the scope test is skipped.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_notlocal = (object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsLocalVar, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if((object) local_notlocal.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// Pairs the IdName of LeftSide with the type that SymbolTable's GetType
					// returns for it, then asks SegmentIncludes whether LocalScope holds that
					// pair; its answer becomes local_inscope.
					local_inscope = env.lookupVariable(UpgradeSymbols.SegmentIncludes).apply(env.lookupVariable(UpgradeSymbols.Epair).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.LeftSide)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.LocalScope).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
			
			// Starts as TRUE so that, when the scope test fails, the force below has no SetInfo
			// call to run.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_setinfo = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			if((object) local_inscope.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// The SetInfo message sent to LeftSide; it is applied only in this branch.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_setter = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetInfo, env.lookupVariable(UpgradeSymbols.LeftSide));
				// The argument compound is built on first need and kept in KnownSymbols, so later
				// calls reuse the same object.
				if((object) KnownSymbols.CachedCompound04 == null) {
					KnownSymbols.CachedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				local_setinfo = local_setter.apply(KnownSymbols.CachedCompound04, null, globals);
			}
			// Forces the SetInfo call's stream, when one was made, before Result is assigned
			// below.
			local_setinfo.forceAllSolutions();
			
			// This assignment is returned without being forced here; ResolveIdentifierResult
			// forces it as part of its chosen branch.
			return env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Predicate over the head of LeftSide: TRUE when MatchIdMarker yields a frame, FALSE when
		/// it yields the empty stream. MatchIdMarkerArgs puts no test on the arguments and binds
		/// them whole, so the outcome turns on the functor. For example, an IdMarker form with two
		/// arguments gives TRUE, and a form with any other functor gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsIdMarkerLeftSide(
			
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			
			// Only the head of the LeftSide stream is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp local_exp = env.lookupVariable(UpgradeSymbols.LeftSide).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_retvalue = null;
			// Matching starts from the empty frame, so no earlier bindings constrain it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame local_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The result is compared by reference with the empty-stream object; any other stream
			// counts as a match.
			if((local_retvalue = MatchIdMarker(local_exp,local_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				local_retvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
				return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Checks exp for the IdMarker functor and passes its argument list, the cdr, onward; any
		/// other expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarker(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			// A null from wfeFunctorCheckExpression selects the no-match branch; otherwise its
			// result is taken as a Compound and its cdr is passed on.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.IdMarker)) != null) {
				return MatchIdMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts any argument list and hands it to BindIdMarkerRest as both parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarkerArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return BindIdMarkerRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals)
			;
		}
		
		/// <summary>
		/// Binds Rest in cframe to a SegmentAtom over the whole list exp and returns what
		/// addBinding gives. An empty list, with exp being nil, is bound too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdMarkerRest(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Predicate over the head of what GetType returns when applied with no arguments: TRUE
		/// when MatchFunTypeOrAlternative yields a frame, FALSE otherwise. Like IsIdMarkerLeftSide,
		/// it starts from the empty frame and compares by reference with the empty-stream object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFunTypeMatch(
			
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			
			// Only the head of GetType's answer is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp local_exp = env.lookupVariable(UpgradeSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_retvalue = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame local_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if((local_retvalue = MatchFunTypeOrAlternative(local_exp,local_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				local_retvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
				return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries MatchFunType now and a second branch later. The GenericPromise carries the same
		/// exp, frame, env and globals, and interleave merges the frames of both branches into one
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeOrAlternative(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return MatchFunType(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 31, new object[] { exp, cframe, env, globals }));
		}
		
		/// <summary>
		/// Passes the same arguments straight to MatchVariantMarker; no frame is added here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantAlternative(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return MatchVariantMarker(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectAlternative(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return MatchObjectMarker(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches only a bare VariantMarker form: the functor must be VariantMarker, and
		/// MatchVariantMarkerArgs then requires an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarker(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.VariantMarker)) != null) {
				return MatchVariantMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with cframe unchanged on an empty list and fails with the empty stream
		/// otherwise. For example, a VariantMarker form with no arguments matches, while one with a
		/// single argument does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarkerArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape test as MatchVariantMarker, using the ObjectMarker functor; a bare
		/// ObjectMarker form is the only match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarker(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.ObjectMarker)) != null) {
				return MatchObjectMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Adds no bindings: a match returns the incoming frame as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarkerArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a FunType form whose argument list MatchFunTypeArgs accepts; other functors give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunType(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.FunType)) != null) {
				return MatchFunTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the FunType arguments. The first must match MatchTermOrAlternative, and for each
		/// frame that produces, flatmap runs the GenericInternalFunction, which captures the
		/// remaining arguments with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchTermOrAlternative(exp.car,cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			} else {
				// An empty list fails here, so a FunType with no arguments never matches; the
				// marker Args methods instead succeed only on an empty list.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds SymbolS1 to the whole given list as a segment through BindFunTypeSegment, with no
		/// test on its elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return BindFunTypeSegment(exp ,exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunTypeSegment(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			// Returns what addBinding gives for cframe with the new SymbolS1 binding; a list of
			// any length, nil included, is bound.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolS1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Tries MatchObjectTerm first, along with a deferred branch built from the same arguments,
		/// and merges both streams with interleave, so frames from either branch can reach the
		/// caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermOrAlternative(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return MatchObjectTerm(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] { exp, cframe, env, globals }));
		}
		
		/// <summary>
		/// Runs MatchVariantTerm with unchanged arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantTermAlternative(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			return MatchVariantTerm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Term-level match for a bare VariantMarker form, with the same rule as
		/// MatchVariantMarker: an empty argument list returns cframe, and anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantTerm(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.VariantMarker)) != null) {
				return MatchVariantTermArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantTermArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Term-level match for a bare ObjectMarker form, with the same rule as MatchObjectMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectTerm(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.ObjectMarker)) != null) {
				return MatchObjectTermArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals)
				;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectTermArgs(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tests a condition value that must already be a constant; a symbolic value throws. Any
		/// value other than FALSE passes through unchanged and ends the test early. FALSE instead
		/// moves on to asking IsClassMigToDiffClassStrict about ItemType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClassMigratedCondition(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			// A symbolic argument has no constant value to branch on, so the check stops with
			// UnknownErrorException.
			if(arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Each answer of IsClassMigToDiffClassStrict for ItemType goes through the
				// GenericInternalFunction, which captures only env and globals.
				return env.lookupVariable(UpgradeSymbols.IsClassMigToDiffClassStrict).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { env, globals }));
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Same constant check as CheckClassMigratedCondition but with no follow-on test: FALSE
		/// returns FALSE and any other value returns arg, so a non-symbolic input passes through,
		/// FALSE included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseCondition(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			if(arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Logs that the class of Self is not supported and marks the warning as logged. Info is
		/// set on MappingTable before the log call and reset after it, and each step is forced, so
		/// LogClassNotSupported runs between the set and the reset.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogUnsupportedClass(
			
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				)
		{
			// SetInfoForLog is sent to MappingTable with Self, ItemType and the IdName of Id, in
			// that order.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetInfoForLog, env.lookupVariable(UpgradeSymbols.MappingTable)).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			
			// LogClassNotSupported receives Self twice plus a new AmbClosure built with 4 over the
			// current env and globals; its answer becomes Result.
			env.setVariable(UpgradeSymbols.Result,env.lookupVariable(UpgradeSymbols.LogClassNotSupported).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(new AmbClosure(4,env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			
			// ResetInfoForLog takes no arguments and runs only after the log call, so the info set
			// above is in place while that call runs.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ResetInfoForLog, env.lookupVariable(UpgradeSymbols.MappingTable)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			
			// Sets the flag that ResolveIdentifierResult clears and returns that assignment's
			// stream without forcing it here.
			return env.setVariable(UpgradeSymbols.LoggedNotSupportedWarn,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
	}
	#endregion
	////////////////////////////////////END MODEL STORE////////////////////////////////////////////

}

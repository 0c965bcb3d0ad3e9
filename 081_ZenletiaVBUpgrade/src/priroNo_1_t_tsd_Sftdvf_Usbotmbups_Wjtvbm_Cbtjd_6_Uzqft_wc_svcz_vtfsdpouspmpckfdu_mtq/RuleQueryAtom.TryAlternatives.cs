/*
 * Scans a list held in an environment variable for one element of a required shape, and records
 * the outcome as variable assignments. Each entry point (TryAlternatives, RunConjunctiveQuery,
 * AssertTrueResult) reads a variable's head and requires it to be a SegmentAtom. It then walks the
 * segment's element list, binding Before to the elements skipped so far, and yields a lazy stream
 * of frames interleaved with a promise for later positions. The entry point adjoins only the first
 * frame to the environment and then sets its output variable, or returns Compound.nil when nothing
 * matches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	public partial class RuleQueryAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks one of two option-base values from the list in OpSymbol: an element with the
		/// OptionBase1 shape yields OptionBaseOneValue, otherwise an element with the OptionBase0
		/// shape yields OptionBaseZeroValue. Both matchers start from the empty PairFrame.nil, so
		/// no earlier bindings leak into the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the looked-up value is matched; it must be a SegmentAtom or both
			// branches below fail.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp opValue = env.lookupVariable(SymbolRegistry.OpSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
			// The OptionBase1 search runs first, so if the list holds both shapes the base-one
			// value wins and the base-zero search is never started.
			if(!((result=MatchSegmentStart(opValue,initialFrame,env,globals))==KStream.theEmptyStream))
			{
				// Only the first frame of the stream is taken, so later alternatives held by the
				// interleaved promise are not requested here.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.setVariable(SymbolRegistry.OptionsBaseSymbol,CachedCompounds.OptionBaseOneValue);
			}
			else if(!((result=MatchSegmentOrEmpty(opValue,initialFrame,env,globals))==KStream.theEmptyStream))
			{
				// Reached only when no element matched the OptionBase1 shape; the same
				// adjoin-then-set order applies.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.setVariable(SymbolRegistry.OptionsBaseSymbol,CachedCompounds.OptionBaseZeroValue);
			}
			else
			{
				result=PairFrame.nil;
				// Compound.nil is the failure result when neither shape occurs in the list,
				// including when the head is not a SegmentAtom.
				return Compound.nil;
			}
		}

		/// <summary>
		/// Entry for the OptionBase0 search; any head other than a SegmentAtom gives the empty
		/// stream rather than an error.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment list is passed twice: once as the scan cursor and once as the fixed
			// start, from which Before is measured.
			return InterleaveMatches(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Walks exp one element at a time, trying MatchFirstElement at each position. For the list
		/// (a (OptionBase0) b), the first pass tries a with Before empty and fails; the cursor then
		/// moves to ((OptionBase0) b) and Before becomes (a); the element then matches and the
		/// resulting frame carries Before=(a).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame before Before is added is kept so the promise for later positions can
			// restart from the caller's frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// This SegmentAtom object is shared with the Binding added next, so each setEnd call
			// below changes what Before denotes in cframe without adding a new binding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.BeforeSymbol,segment));
			while(!(exp==Compound.nil))
			{
				if(!((result=MatchFirstElement(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					// The first successful position returns at once; its frames are interleaved
					// with a GenericPromise that captures the current cursor, the start and the
					// original frame, so alternatives further along are produced only on demand.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,new object[]{exp,iseg,initialFrame,env,globals}));
				}
				exp=exp.cdr;
				// Extending the end keeps Before equal to every element from the start up to, but
				// not including, the cursor.
				segment.setEnd(exp);
			}
			// After the loop the cursor is nil, so this call yields the empty stream; an empty
			// list therefore never matches.
			return MatchFirstElement(exp,cframe,env,globals);
		}

		/// <summary>
		/// Tests the element at the cursor. Each frame from the shape test is passed to a
		/// GenericInternalFunction that captures exp.cdr, the part of the list after the tested
		/// element, together with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				return MatchFunctorTail(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				// Empty at the end of the list, which ends the search in InterleaveMatches.
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the same list as cursor and start, mirroring MatchSegmentCompound.
			return BindSegmentBinding(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds After to a segment running from exp to the end of the list, so After holds
			// everything from exp onward; the frame with that extra binding is the result.
			return cframe=cframe.addBinding(new Binding(SymbolRegistry.AfterSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Accepts only an element whose functor is OptionBase0Symbol; the helper returns null for
		/// anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionBase0Symbol))!=null)
			{
				// The element's cdr must then be nil, so the element matches only when nothing
				// follows its functor.
				return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the frame itself as the result, with no bindings added by this step.
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same scan as MatchSegmentOrEmpty, but looking for the OptionBase1 shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentStartCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStartCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegmentMatches(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same cursor-and-shared-segment loop as InterleaveMatches. Before again grows via setEnd
		/// on the shared SegmentAtom, and the first hit is interleaved with a promise for later
		/// positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.BeforeSymbol,segment));
			while(!(exp==Compound.nil))
			{
				if(!((result=MatchSegmentElement(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[]{exp,iseg,initialFrame,env,globals}));
				}
				exp=exp.cdr;
				segment.setEnd(exp);
			}
			// The cursor is nil here, so the result is always the empty stream.
			return MatchSegmentElement(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// Frames from the OptionBase1 shape test are passed on with the remaining tail
				// exp.cdr, env and globals captured.
				return MatchRestFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestBinding(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds After to the segment from exp to the end of the list, as in
			// BindSegmentBinding.
			return cframe=cframe.addBinding(new Binding(SymbolRegistry.AfterSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only an element whose functor is OptionBase1Symbol.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionBase1Symbol))!=null)
			{
				// The element must carry no arguments, because MatchRestEnd requires the cdr to be
				// nil.
				return MatchRestEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Finds an element of the VbProp shape in the PropertiesSymbol list. On success it adjoins
		/// the frame (Before, Value, DefaultFlag1 and whatever the continuation adds) and hands
		/// over to CompleteQueryRun; on failure it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunConjunctiveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp properties = env.lookupVariable(SymbolRegistry.PropertiesSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
			if(!((result=MatchQuerySegment(properties,initialFrame,env,globals))==KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// CompleteQueryRun looks up Before, After and Value, so it must run on the
				// environment that already has the matched frame adjoined.
				return CompleteQueryRun(env,globals);
			}
			else
			{
				result=PairFrame.nil;
				return Compound.nil;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteQueryRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rebuilds PropertiesSymbol by applying the function bound to SegmentSymbol to Before
			// and After joined with crossAppend. Neither segment covers the matched element, so
			// that element is left out of what is passed. forceAllSolutions is called on the
			// result, so the whole stream is evaluated here rather than left lazy.
			env.setVariable(SymbolRegistry.PropertiesSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.BeforeSymbol).crossAppend(env.lookupVariable(SymbolRegistry.AfterSymbol).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
			// Copies the Value captured from the matched element's second argument into
			// CurrentFormHasResourcesSymbol.
			return env.setVariable(SymbolRegistry.CurrentFormHasResourcesSymbol,env.lookupVariable(SymbolRegistry.ValueSymbol));
		}

		/// <summary>
		/// Entry for the VbProp search; any head other than a SegmentAtom gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchQuerySegmentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveQueryMatches(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same scan as InterleaveMatches, testing each position with MatchQueryElement; the first
		/// position that yields frames is interleaved with a promise to continue past it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveQueryMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.BeforeSymbol,segment));
			while(!(exp==Compound.nil))
			{
				if(!((result=MatchQueryElement(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,initialFrame,env,globals}));
				}
				exp=exp.cdr;
				segment.setEnd(exp);
			}
			// The cursor is nil here, so this returns the empty stream.
			return MatchQueryElement(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// Frames from the VbProp shape test are passed on with the remaining tail exp.cdr
				// captured, as in the other two scans.
				return MatchQueryFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindQueryBinding(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds After to the segment from exp to the end of the list.
			return cframe=cframe.addBinding(new Binding(SymbolRegistry.AfterSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only an element whose functor is VbPropSymbol; its arguments go on to
			// MatchTripleFrame.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbPropSymbol))!=null)
			{
				return MatchTripleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly three arguments, the first being VbPropHeadValue. For arguments (h v f)
		/// with h equal to VbPropHeadValue, the frame gains Value=v and DefaultFlag1=f. A count
		/// other than 3, or a different first argument, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length()==3)
			{
				// equalp compares by value, so any argument equal to VbPropHeadValue passes, not
				// only the same object.
				if(!(exp.car.equalp(CachedCompounds.VbPropHeadValue)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp=exp.cdr;
					// The cursor has moved past the head, so car is now the second argument.
					cframe=cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol,exp.car));
					exp=exp.cdr;
					// The third argument goes into DefaultFlag1Symbol.
					cframe=cframe.addBinding(new Binding(SymbolRegistry.DefaultFlag1Symbol,exp.car));
					exp=exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an element whose functor is TypeAmpSymbol and passes its arguments to
		/// MatchEmptyMarkerTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMarkerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.TypeAmpSymbol))!=null)
			{
				return MatchEmptyMarkerTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMarkerTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only when there is exactly one argument and it equals SixthSymbolValue: a
			// nil list, a second argument or a different value each fail.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedCompounds.SixthSymbolValue)))
			{
				// On success the incoming frame is returned unchanged; this test adds no bindings.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Searches the PropertiesSymbol list with EvaluateConjunction. Any first frame adjoins its
		/// bindings and sets UserControlInterfaceForControlContainerSymbol to Globals.TRUE; if the
		/// stream is empty the result is Compound.nil and nothing is set.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp properties = env.lookupVariable(SymbolRegistry.PropertiesSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
			if(!((result=MatchAssertSegment(properties,initialFrame,env,globals))==KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The assigned value is the constant TRUE, whatever the matched frame contains.
				return env.setVariable(SymbolRegistry.UserControlInterfaceForControlContainerSymbol,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			else
			{
				result=PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Unlike the other entry points, the segment's list goes straight to EvaluateConjunction,
		/// with no Before scan in this method; a head other than a SegmentAtom gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}
}

/*
 * Implements four procedures behind one Kablok closure, and the closureid chooses which one apply
 * runs. apply first matches the call's argument list against a one-argument pattern. It then
 * adjoins the resulting frame to the closure environment and runs the chosen body. Three bodies
 * apply the Epair procedure to values looked up in the environment and match the head of the
 * result against nested patterns. Each match step takes the remaining list, the frame built so
 * far, the environment and globals, and returns either KStream.theEmptyStream or extended frames.
 * Segment searches and flatmap continuations re-enter through call by integer label, so every
 * label must stay paired with the case in call that reads its state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	using System;
	using System.Collections;

	using Kablok = Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using ArrayList = System.Collections.ArrayList;

	/// <summary>
	/// A closure atom whose behaviour depends only on closureid and on the environment handed to
	/// the base class. apply uses four ids, 0 to 3, and getcopy carries the id over to a copy bound
	/// to another environment. Every match method returns KStream.theEmptyStream on failure, so
	/// callers test by reference against that one object and treat anything else, such as a frame,
	/// as success.
	/// </summary>
	[Serializable]
	public class MatchClosure6 : Kablok.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Head pattern for closure id 3. It accepts an argument list of exactly one element and
		/// binds nothing. For (a) it returns the empty PairFrame; for () or (a b) it returns
		/// theEmptyStream. The empty frame is a different object from theEmptyStream, so apply
		/// still counts a one-argument call as a successful match.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSingleton(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// The match starts from PairFrame.nil because nothing is bound yet. Returning this
			// frame unchanged means the adjoined environment gains no variables.
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closure id 3. It ignores env and globals and returns Globals.FALSE, so any
		/// one-argument call to this closure yields FALSE.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFalse(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return Kablok.evaluator.Globals.FALSE;
		}


		/// <summary>
		/// Head pattern for closure id 2. A list of exactly one element yields a frame that binds
		/// Name to that element, and any other length yields theEmptyStream.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSingleBinding(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				// The single argument is bound under Name. MatchPatternOnce later reads this
				// binding through env.lookupVariable, after apply has adjoined this frame to the
				// closure environment.
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Name,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closure id 2. It first defines Result in env as the value MatchPatternOnce
		/// computes, calls forceAllSolutions on the value defineVariable returns, and then runs
		/// TryAlternatives. The order matters because TryAlternatives reads Result back from env
		/// and would not find it if the definition came second.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchWithDefinition(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			((Kablok.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result,MatchPatternOnce(env,globals))).forceAllSolutions();
			// TryAlternatives receives the same env that now holds Result. Its value, the result
			// of calling one of the symbol procedures, becomes the value of the call.
			return TryAlternatives(env,globals);
		}


		/// <summary>
		/// Looks at the value stored under Result and chooses which symbol procedure to call with
		/// no arguments. The tests run in a fixed order: an element headed by PublicSymbol, then
		/// one headed by PrivateSymbol, then one headed by GlobalSymbol. The first match wins, and
		/// if none matches the PrivateSymbol procedure is called. Each test scans the whole list,
		/// so for a Result list holding (PrivateSymbol) before (PublicSymbol), the first test still
		/// succeeds and the PublicSymbol procedure is called.
		/// </summary>
		public Kablok.evaluator.streams.Flowable TryAlternatives(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// Only the head of the Result value is examined. If that head is not a SegmentAtom,
			// all three Try methods return theEmptyStream and control falls through to the final
			// PrivateSymbol branch.
			Kablok.parser.sexpressions.Sexp tempExp=(env.lookupVariable(Symbols.Result)).getHead();
			Kablok.evaluator.streams.Flowable flowTemp = null;
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			// The first test passes when the segment's list contains an element that the WfeHelper
			// check accepts for PublicSymbol and that has nothing after the functor.
			if((flowTemp=TryFirstSegment(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, so any later occurrences
				// that the lazy segment search could produce are never forced. The frame's S1 and
				// S2 bindings are visible to the called procedure through env.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				// The procedure bound to PublicSymbol is applied to an empty argument list with a
				// null expression, and its result is returned as is.
				return env.lookupVariable(Symbols.PublicSymbol).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else
			if((flowTemp=TryLeftSegment(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// This branch runs only when no PublicSymbol element was found. It then calls the
				// PrivateSymbol procedure in the environment extended by the match frame.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.PrivateSymbol).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else
			if((flowTemp=TrySegmentMatch(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// An element headed by GlobalSymbol also leads to the PublicSymbol procedure, not
				// to a procedure of its own.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.PublicSymbol).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else
			{
				// With no match, an empty frame is still adjoined, so the lookup of PrivateSymbol
				// goes through the same adjoin step as in the matched branches.
				flowTemp=Kablok.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.PrivateSymbol).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}


		/// <summary>
		/// Entry point for the GlobalSymbol test. Only a SegmentAtom is searched, through its
		/// segmentValue list. Any other value, including a plain list, yields theEmptyStream
		/// without being examined.
		/// </summary>
		public Kablok.evaluator.streams.Flowable TrySegmentMatch(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentValue(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the search with iseg equal to exp, so the S1 prefix segment begins at the head of
		/// the list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSegmentValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchSegmentFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Searches the list for the first element headed by GlobalSymbol. Everything before that
		/// element is bound as S1 and everything after it as S2. For [a, (GlobalSymbol), b] the
		/// first pass fails on a, exp advances and S1's end moves past a. The second pass matches,
		/// and the frame has S1 = [a] and S2 = [b]. That frame is interleaved with a promise to
		/// keep searching from [b], so later occurrences come out only when the stream is forced
		/// further.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSegmentFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// The incoming frame is kept because the resume promise must start from a frame
			// without this call's S1 binding. Resuming from cframe would stack a second S1 binding
			// on top of the first.
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			// The SegmentAtom is built as an empty range from iseg to exp. The frame holds this
			// same object, so setEnd below widens S1 in place without rebuilding the frame.
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				// On the first success the method returns at once. seg is not mutated after that
				// return, so the frame handed out keeps the S1 end it had at the moment of the
				// match.
				if((tempflow=MatchSegmentRest(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 27 makes call resume MatchSegmentFrom at state[0].cdr, one element
					// past the matched one. It keeps the same iseg start and the saved origin
					// frame, so the next result has a longer S1.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 27, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				// The cast assumes a proper list, with a Compound in every cdr. After the step,
				// setEnd keeps S1 covering every element already skipped.
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// Here exp is nil, and MatchSegmentRest returns theEmptyStream for nil, so a list with
			// no GlobalSymbol element ends as an empty result.
			return MatchSegmentRest(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position and, for each frame it yields, continues with
		/// label 26 on the elements after it. An empty list fails at once, because the pattern
		/// needs at least the functor element.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSegmentRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array holds exp.cdr, env and globals; the frame from the head match
				// reaches call as arg. flatmap runs this continuation on each frame the head match
				// produces.
				return (MatchFunctorExpression(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 26. It passes the remainder as both the list and the segment start, so
		/// BindSegmentRest sees one starting point.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchAtStart(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to a segment from exp to nil, that is, the whole remainder after the matched
		/// element, with no further constraint. For [(GlobalSymbol), c, d] the S2 binding covers
		/// [c, d]. The assignment expression returns the extended frame as the match result.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindSegmentRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Accepts an element only when the WfeHelper check for GlobalSymbol returns non-null. That
		/// result is cast to Compound, and its cdr, the part after the functor, is passed on to be
		/// checked for emptiness.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFunctorExpression(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.GlobalSymbol))!=null)
			{
				return MatchEndOfInput(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Succeeds only when nothing follows the functor. (GlobalSymbol) matches and returns the
		/// frame unchanged, while (GlobalSymbol x) yields theEmptyStream.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchEndOfInput(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Entry point for the PrivateSymbol test. It has the same shape as TrySegmentMatch, and
		/// any value that is not a SegmentAtom fails without being searched.
		/// </summary>
		public Kablok.evaluator.streams.Flowable TryLeftSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchLeftSegment(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the PrivateSymbol search with the S1 segment anchored at the head of the list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLeftSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchLeftSegmentFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// The same prefix search as MatchSegmentFrom, but the element must be headed by
		/// PrivateSymbol. Labels 25 and 24 take the place of 27 and 26. The shared SegmentAtom and
		/// the saved origin frame serve the same purpose: S1 grows in place, and the resume promise
		/// starts from the frame without S1.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLeftSegmentFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchLeftRest(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 25 resumes this search one element past the current position, so each
					// further PrivateSymbol element is produced only on demand.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 25, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// At the end of the list this returns theEmptyStream, because MatchLeftRest rejects
			// nil.
			return MatchLeftRest(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the current element against PrivateSymbol. Each frame that passes is continued by
		/// label 24 on the rest of the list, which binds S2.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLeftRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return (MatchLeftFunctor(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 24. It forwards the remainder as both list and segment start to
		/// BindLeftSegmentRest.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindLeftSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindLeftSegmentRest(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to the whole remainder, from exp to nil, and returns the resulting frame as a
		/// successful match.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindLeftSegmentRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element passes only when the WfeHelper check for PrivateSymbol returns non-null. The
		/// cdr of that result is then checked for emptiness.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLeftFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PrivateSymbol))!=null)
			{
				return MatchLeftEnd(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Succeeds only for a bare (PrivateSymbol) element; any argument after the functor fails
		/// the match.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLeftEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Entry point for the PublicSymbol test, which TryAlternatives runs first. Values that are
		/// not SegmentAtoms are rejected.
		/// </summary>
		public Kablok.evaluator.streams.Flowable TryFirstSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchFirstSegment(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the PublicSymbol search with S1 anchored at the head of the segment's list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFirstSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchFirstSegmentFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// The same prefix search again, for an element headed by PublicSymbol, using labels 23 for
		/// resuming and 22 for binding S2. The search stops at the first success, which is enough
		/// for TryAlternatives since it adjoins only the head frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFirstSegmentFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchFirstRest(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 23 resumes one element past the match, with the original frame and
					// start.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 23, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// Reached only after every position failed; the nil argument makes MatchFirstRest
			// return theEmptyStream.
			return MatchFirstRest(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position against PublicSymbol and continues each
		/// passing frame with label 22, which binds S2.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFirstRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return (MatchFirstFunctor(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 22. It forwards the remainder to BindFirstSegmentRest.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindFirstSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindFirstSegmentRest(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to every element after the matched one and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindFirstSegmentRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element passes when the WfeHelper check for PublicSymbol returns non-null, after
		/// which its arguments must be empty.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFirstFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PublicSymbol))!=null)
			{
				return MatchFirstEnd(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts only a functor with no arguments: (PublicSymbol) passes, (PublicSymbol x) fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchFirstEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Builds a lookup term and returns the Modifier found in it, trying three patterns in
		/// turn. The term is the head of applying Epair to the values of CurrentModuleName, Name
		/// and PpinfoConstantsTable. The three patterns differ in how they find a
		/// ShiftConstantsInfoEntry element: by comparing a name argument, by a string equal to the
		/// module letters, DotChar and the name letters, or by a string that ends in DotChar plus
		/// the name letters. The first pattern that matches supplies Modifier. If none matches, the
		/// Segment procedure is called with no arguments.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPatternOnce(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// crossCons chains the three looked-up values onto Compound.nil to form a
			// three-element argument list. Only the head of Epair's result is matched, so any
			// later values in that result are ignored.
			Kablok.parser.sexpressions.Sexp tempExp=env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil))),null,globals).getHead();
			Kablok.evaluator.streams.Flowable flowTemp = null;
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			// First pattern: the entry's second argument must be equal, by equalp, to the name
			// taken from the term's second argument.
			if((flowTemp=MatchOptionalFunctor(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame is used. Modifier is read from the environment after that
				// frame is adjoined, so the binding made during the match is the one found.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.Modifier);
			}
			else
			if((flowTemp=MatchSecondFunctor(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Second pattern, tried only if the first failed: the term's two leading strings
				// give the module and name letters, and the entry's string must spell the module
				// letters, DotChar and the name letters exactly.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.Modifier);
			}
			else
			if((flowTemp=MatchThirdFunctor(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Third pattern: the term's second argument is a string of name letters, and the
				// entry's string may have any prefix before the last DotChar and name letters.
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.Modifier);
			}
			else
			{
				// No pattern matched. An empty frame is adjoined for uniformity, and the Segment
				// procedure's result becomes the value that MatchWithDefinition stores as Result.
				flowTemp=Kablok.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Kablok.evaluator.environments.Frame) flowTemp.getHead());
				return env.lookupVariable(Symbols.Segment).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
		}


		/// <summary>
		/// Third pattern: the term must pass the WfeHelper check for Epair. Its arguments are then
		/// matched as skipped first argument, name string, segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchThirdFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair))!=null)
			{
				return MatchThirdRest(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Skips the first argument, which must exist but is not bound. The second argument must be
		/// a StringAtom, whose characters become NameLetters before label 21 handles the remaining
		/// arguments.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchThirdRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				// An Epair term with no arguments cannot match this pattern.
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The first argument is stepped over without a binding, so any value is accepted
				// in that position.
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				// The pattern needs at least two arguments; with only one the match fails here.
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// MatchStringAtom binds NameLetters, and label 21 then runs MatchSingleItem on the
				// arguments after the string. The suffix check inside the segment therefore always
				// sees NameLetters already bound in its frame.
				return (MatchStringAtom(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
		}


		/// <summary>
		/// Requires exactly one argument left after the name string, and that argument must be a
		/// segment. For (Epair k "x" seg) this succeeds on seg, while a trailing extra argument
		/// makes it fail.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSingleItem(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSingleItemAtom(exp.car,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Only a SegmentAtom is accepted. Its segmentValue list is searched for the entry element.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSingleItemAtom(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSingleItemSegment(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the entry search with S1 anchored at the head of the segment's list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSingleItemSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchItemFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Prefix search for a ShiftConstantsInfoEntry element whose string ends with DotChar and
		/// the name letters. S1 is the part before the element and S2 the part after it. Labels 20
		/// and 19 are the resume and continuation labels, and origin_frame keeps the resume promise
		/// free of this call's S1 binding.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchItemRest(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 20 resumes one element further on, with the same start and original
					// frame, so later matching entries come out lazily.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 20, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// After the last element exp is nil, and MatchItemRest returns theEmptyStream for nil.
			return MatchItemRest(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position as an entry. Each resulting frame goes to
		/// label 19 with the remaining elements, which are bound as S2.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return (MatchItemFunctor(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 19. It passes the remainder as both list and segment start.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindItem(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindItemRest(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to everything after the matched entry and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindItemRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element must pass the WfeHelper check for ShiftConstantsInfoEntry. The arguments
		/// after the functor are passed to MatchItemEnd.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ShiftConstantsInfoEntry))!=null)
			{
				return MatchItemEnd(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Matches the entry's arguments as a reason, a qualified string, value arguments and a
		/// final modifier. An entry with no arguments, or with only a reason, fails. For
		/// (ShiftConstantsInfoEntry r "p.x" v m) with name letters x, Reason is r, and label 18
		/// splits the rest into Values [v] and Modifier m.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The first argument is bound as Reason without any check on its form.
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Reason,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// MatchStringLiteral checks the string. Each frame it yields continues through
				// label 18 on the arguments after the string.
				return (MatchStringLiteral(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			}
		}


		/// <summary>
		/// Target of label 18. It starts the values split at the first argument after the string.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemsPair(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchItemsFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Splits the remaining arguments into Values, every element but the last, and Modifier,
		/// the last element. For [v1, v2, m], positions [v1, v2, m] and [v2, m] fail because more
		/// than one element remains; at [m] the match succeeds with Values = [v1, v2]. The resume
		/// promise then starts at nil and yields nothing more. An empty list fails, so an entry
		/// must carry at least a modifier after its string.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemsFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Values,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchItemsRest(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 17 resumes the split one position further on, where only shorter
					// remainders are left to test.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 17, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// With exp now nil, MatchItemsRest fails, which covers an entry with no arguments
			// after its string.
			return MatchItemsRest(exp, cframe, env, globals);
		}


		/// <summary>
		/// Succeeds only when exactly one element is left, and binds that element as Modifier.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchItemsRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Modifier,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The argument must be a StringAtom; any other atom or list fails. Its toCharList form
		/// lets the characters be matched element by element like any other list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchStringLiteral(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchLiteralChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the search for the DotChar split with the ModuleNameLetters segment anchored at
		/// the first character.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLiteralChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchLiteralCharsFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Finds a split where the characters after the prefix are DotChar followed exactly by the
		/// name letters, and binds the prefix as ModuleNameLetters. For [p, DotChar, q, DotChar, x]
		/// with name letters [x]: position 0 fails on p; position 1 has DotChar, but [q, DotChar,
		/// x] differs from [x]; position 2 fails on q; position 3 succeeds with ModuleNameLetters =
		/// [p, DotChar, q]. So the search finds the DotChar that comes just before the name
		/// letters.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLiteralCharsFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.ModuleNameLetters,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchLiteralPrefix(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 16 resumes one character further on. Since the name letters must end
					// the string, later positions can only match if the string repeats that
					// ending.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 16, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// At the end of the characters no DotChar is left, so this fails. A string without the
			// DotChar separator never matches.
			return MatchLiteralPrefix(exp, cframe, env, globals);
		}


		/// <summary>
		/// The next character must be equal, by equalp, to UpgradeSymbols.DotChar. That character
		/// is consumed before the name letters are compared.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLiteralPrefix(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbols.DotChar)))
			{
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchLiteralRest(exp,cframe,env,globals);
		}


		/// <summary>
		/// Compares the characters after DotChar with the NameLetters segment stored in the frame.
		/// NameLetters was bound from the term's name string before this segment search began. A
		/// binding that is not a SegmentAtom raises the numbered matcher exception, not a failed
		/// match.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLiteralRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.compounds.Compound endExp = null;
			Kablok.parser.sexpressions.compounds.Compound startExp=null;
			// The frame is read for NameLetters, so this method depends on MatchStringChars having
			// run earlier in the same match chain.
			Kablok.parser.sexpressions.Sexp tempExp=cframe.getBinding(Symbols.NameLetters).firstValue();
			Kablok.parser.sexpressions.atoms.SegmentAtom tempSeg=null; if(!(tempExp is Kablok.parser.sexpressions.atoms.SegmentAtom)) {throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");}
			tempSeg = (Kablok.parser.sexpressions.atoms.SegmentAtom) tempExp;
			// The stored segment runs from its start to its end. For bindings made by
			// MatchStringCharsFrom the end is nil, so the loop below walks the whole name.
			endExp=tempSeg.getEnd();
			startExp=tempSeg.getStart();
			// The loop ends when the start cursor reaches the end cell. Within it, the input is
			// stepped in lockstep, one character per segment element.
			while(startExp!=endExp)
			{
				// The input ran out before the name did, so a truncated name such as [x] against
				// name letters [x, y] fails here.
				if(!(exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
				{
					return Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A character that differs, by equalp, from the name at the same position
					// fails the match.
					if(!(exp.car.equalp(startExp.car)))
					{
						return Kablok.evaluator.streams.KStream.theEmptyStream;
					}
				}
				startExp=(Kablok.parser.sexpressions.compounds.Compound) startExp.cdr;
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Characters left after the name make MatchLiteralEnd fail, so the suffix has to match
			// exactly and not just as a prefix.
			return MatchLiteralEnd(exp,cframe,env,globals);
		}


		/// <summary>
		/// Succeeds only when the input is used up, returning the frame built so far.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchLiteralEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts only a StringAtom and binds its full character list as NameLetters, which the
		/// third pattern's suffix check compares against.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchStringAtom(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchStringChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Passes the character list as both list and segment start, so the whole string is bound.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchStringChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchStringCharsFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds NameLetters to the whole character list, from its head to nil. No split is tried,
		/// so this step produces a single frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchStringCharsFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.NameLetters,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Second pattern: the term must pass the WfeHelper check for Epair. Its arguments are then
		/// module string, name string, segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair))!=null)
			{
				return MatchSecondRest(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The first argument must be a string. Its characters are bound as
		/// CurrentModuleNameLetters, and label 15 matches the name string next. With no arguments
		/// at all the pattern fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchNamedSegment(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Label 15 target. The next argument must be a string whose characters become NameLetters,
		/// and label 14 then expects the segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondLetters(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchSecondStringAtom(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Label 14 target. Exactly one argument must be left, and it must be a segment. An extra
		/// trailing argument or a missing segment fails the match.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondLast(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSecondSegment(exp.car,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Only a SegmentAtom is searched; its segmentValue list holds the candidate entries.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSecondSegmentValue(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Anchors S1 at the head of the entry list before the search starts.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondSegmentValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchSecondFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Prefix search for an entry whose string is exactly the module letters, DotChar and the
		/// name letters. S1 is what comes before the entry and S2 what comes after it. Labels 13
		/// and 12 are the resume and continuation labels.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchSecondTail(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 13 resumes one element further on with the original frame, so a later
					// equal entry comes out only when the stream is forced.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 13, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// This fails at nil, which covers a segment with no qualifying entry.
			return MatchSecondTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position as an entry. Each frame it yields continues
		/// through label 12, which binds S2 to the elements that follow.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return (MatchSecondHead(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 12. It passes the remainder as both list and segment start.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindSecondSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindSecondSegmentRest(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to everything after the matched entry and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindSecondSegmentRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element must pass the WfeHelper check for ShiftConstantsInfoEntry before its
		/// arguments are examined.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondHead(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ShiftConstantsInfoEntry))!=null)
			{
				return MatchSecondBody(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the entry's first argument as Reason and requires its second to be a string equal
		/// to the module letters, DotChar and the name letters. Label 11 then splits the remaining
		/// arguments into Values and Modifier. An entry with fewer than two arguments fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondBody(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Reason,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Each frame from the string check continues through label 11 with the arguments
				// after the string.
				return (MatchSecondString(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
		}


		/// <summary>
		/// Label 11 target. It starts the values split at the first argument after the string.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchSecondValuesFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Splits the remaining arguments so that Modifier is the last one and Values everything
		/// before it. Only the position holding one element succeeds, and the resume promise from
		/// there finds nothing further.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondValuesFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Values,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=BindSecondModifier(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 10 resumes the split at the next position.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 10, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			return BindSecondModifier(exp, cframe, env, globals);
		}


		/// <summary>
		/// Succeeds only when exactly one argument remains, binding it as Modifier; zero or several
		/// remaining fail.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindSecondModifier(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Modifier,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Only a StringAtom can match. Its character list is compared against the module and name
		/// letters bound earlier in the chain.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondString(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchSecondChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// No prefix search is needed here, because the module letters are already known from the
		/// term. The characters go straight to a fixed comparison.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchSecondModulePrefix(exp,cframe,env,globals);
		}


		/// <summary>
		/// Requires the characters to begin with CurrentModuleNameLetters, checked one by one with
		/// equalp, then DotChar, then exactly the name letters. With module letters [M, o] and name
		/// letters [x], the input [M, o, DotChar, x] passes every step, while [M, o, DotChar, x, y]
		/// fails at MatchSecondEnd.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondModulePrefix(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.compounds.Compound endExp = null;
			Kablok.parser.sexpressions.compounds.Compound startExp=null;
			// The module letters come from the frame, bound by BindNamedChars at the start of this
			// pattern. A non-segment binding raises the matcher exception.
			Kablok.parser.sexpressions.Sexp tempExp=cframe.getBinding(Symbols.CurrentModuleNameLetters).firstValue();
			Kablok.parser.sexpressions.atoms.SegmentAtom tempSeg=null; if(!(tempExp is Kablok.parser.sexpressions.atoms.SegmentAtom)) {throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");}
			tempSeg = (Kablok.parser.sexpressions.atoms.SegmentAtom) tempExp;
			endExp=tempSeg.getEnd();
			startExp=tempSeg.getStart();
			while(startExp!=endExp)
			{
				// A string shorter than the module prefix fails here.
				if(!(exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
				{
					return Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// The first character that differs from the module letters ends the match with
					// theEmptyStream.
					if(!(exp.car.equalp(startExp.car)))
					{
						return Kablok.evaluator.streams.KStream.theEmptyStream;
					}
				}
				startExp=(Kablok.parser.sexpressions.compounds.Compound) startExp.cdr;
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// After the module prefix, exactly one DotChar must follow.
			return MatchSecondDot(exp,cframe,env,globals);
		}


		/// <summary>
		/// Consumes a single DotChar; any other character, or the end of input, fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondDot(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbols.DotChar)))
			{
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSecondNameSuffix(exp,cframe,env,globals);
		}


		/// <summary>
		/// Compares the characters after DotChar with the NameLetters segment that
		/// MatchSecondStringAtom bound, in the same lockstep way as the module prefix.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondNameSuffix(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.compounds.Compound endExp = null;
			Kablok.parser.sexpressions.compounds.Compound startExp=null;
			Kablok.parser.sexpressions.Sexp tempExp=cframe.getBinding(Symbols.NameLetters).firstValue();
			Kablok.parser.sexpressions.atoms.SegmentAtom tempSeg=null; if(!(tempExp is Kablok.parser.sexpressions.atoms.SegmentAtom)) {throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");}
			tempSeg = (Kablok.parser.sexpressions.atoms.SegmentAtom) tempExp;
			endExp=tempSeg.getEnd();
			startExp=tempSeg.getStart();
			while(startExp!=endExp)
			{
				if(!(exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
				{
					return Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(!(exp.car.equalp(startExp.car)))
					{
						return Kablok.evaluator.streams.KStream.theEmptyStream;
					}
				}
				startExp=(Kablok.parser.sexpressions.compounds.Compound) startExp.cdr;
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Leftover characters after the name make MatchSecondEnd fail, so the string must end
			// with the name.
			return MatchSecondEnd(exp,cframe,env,globals);
		}


		/// <summary>
		/// Accepts only exhausted input, returning the frame with the letter bindings unchanged.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the second string's characters as NameLetters for the suffix comparison later in
		/// this pattern.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchSecondStringAtom(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchSecondStringChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		public Kablok.evaluator.streams.Flowable MatchSecondStringChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindSecondNameLetters(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds NameLetters to the full character list, from its head to nil, as a single frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindSecondNameLetters(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.NameLetters,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Binds the first string's characters as CurrentModuleNameLetters. Non-string arguments
		/// fail the second pattern at its first argument.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchNamedSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchNamedChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		public Kablok.evaluator.streams.Flowable MatchNamedChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindNamedChars(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// The module letters span the whole string, so there is exactly one way to bind them.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindNamedChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.CurrentModuleNameLetters,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// First pattern: the term must pass the WfeHelper check for Epair. Its arguments are then
		/// matched as skipped first argument, name, segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair))!=null)
			{
				return MatchOptionalRest(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Needs exactly three arguments. The first is skipped, the second is bound as Name, and
		/// the third must be a segment. For (Epair k n seg) this binds Name to n and searches seg;
		/// with two or four arguments it fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The first argument is passed over unbound, so its value does not affect the
				// match.
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Name is bound in the match frame to the term's second argument.
				// MatchOptionalRestExp later compares entries against this frame binding.
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Name,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Rejects a missing third argument and any argument after it.
			if((exp == Kablok.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchOptionalSegment(exp.car,cframe,env,globals);
			}
		}


		public Kablok.evaluator.streams.Flowable MatchOptionalSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchOptionalSegmentValue(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		public Kablok.evaluator.streams.Flowable MatchOptionalSegmentValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchOptionalFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Prefix search for an entry whose second argument equals the bound Name. S1 is what comes
		/// before the entry and S2 what comes after it. Labels 9 and 8 are the resume and
		/// continuation labels.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchOptionalTail(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 9 resumes one element further on with the frame saved before S1 was
					// bound.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 9, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// Fails at nil, so a segment without an entry for the name makes the first pattern
			// fail and MatchPatternOnce moves to the second.
			return MatchOptionalTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position as an entry and sends each resulting frame to
		/// label 8, which binds S2.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchOptionalHead(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 8. It forwards the remainder as both list and segment start.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalSingle(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindOptionalSegment(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to every element after the matched entry and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindOptionalSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element must pass the WfeHelper check for ShiftConstantsInfoEntry before its
		/// arguments are compared.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalHead(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ShiftConstantsInfoEntry))!=null)
			{
				return MatchOptionalRestExp(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the first entry argument as Reason and requires the second to be equal, by equalp,
		/// to the Name bound from the term. It then splits the rest into Values and Modifier. For
		/// (ShiftConstantsInfoEntry r n v m) with Name n, this yields Reason r, Values [v] and
		/// Modifier m.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalRestExp(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Reason,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Name is read from the match frame, not from env, so the comparison uses the term's
			// argument bound in MatchOptionalRest.
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Symbols.Name).firstValue().equalp((Kablok.parser.sexpressions.Sexp) exp.car)))
			{
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			// Passing the remainder as both list and start makes Values begin right after the name
			// argument. The split is called directly, since no string is matched in this pattern.
			return MatchOptionalChain(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Makes Modifier the last remaining argument and Values the ones before it. Label 7
		/// resumes at the next position, where no further split can succeed.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalChain(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Values,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchOptionalEnd(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 7, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			return MatchOptionalEnd(exp, cframe, env, globals);
		}


		/// <summary>
		/// Succeeds only with exactly one element left, binding it as Modifier.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Modifier,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Head pattern for closure id 1. One argument is bound as Name; any other argument count
		/// yields theEmptyStream.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchOptionalBinding(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Name,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closure id 1. It delegates to EvaluateBooleanPredicate.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchBooleanPredicate(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return EvaluateBooleanPredicate(env,globals);
		}


		/// <summary>
		/// Returns TRUE when the Epair term has an entry recognised by either of two patterns, and
		/// FALSE otherwise. Unlike MatchPatternOnce, Epair gets only Name and the value of
		/// PpinfoConstantsTable, without the module name. The frames produced are discarded; only
		/// whether each match is non-empty matters.
		/// </summary>
		public Kablok.evaluator.streams.Flowable EvaluateBooleanPredicate(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.Sexp tempExp=env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead();
			Kablok.evaluator.streams.Flowable flowTemp = null;
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			// Pattern one: the term's first argument is a name, and some entry in its segment
			// carries that name as its second argument.
			if((flowTemp=MatchPredicateNext(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				return Kablok.evaluator.Globals.TRUE;
			}
			else
			if((flowTemp=MatchPredicateFunctor(tempExp,cframe,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Pattern two, tried if pattern one failed: the term's first argument is a string,
				// and some entry's string ends with DotChar and that string's letters.
				return Kablok.evaluator.Globals.TRUE;
			}
			else
			{
				// Neither pattern matched, so the answer is FALSE.
				flowTemp = Kablok.evaluator.environments.PairFrame.nil;
				return Kablok.evaluator.Globals.FALSE;
			}
		}


		/// <summary>
		/// The term must pass the WfeHelper check for Epair, with arguments then matched as name
		/// string followed by segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateFunctor(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair))!=null)
			{
				return MatchPredicateRest(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The first argument must be a string, whose letters become NameLetters. Label 6 then
		/// requires exactly one segment argument after it.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchPredicateStringAtom(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Label 6 target. Exactly one argument must remain, and it must be a segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateItem(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchPredicateSegment(exp.car,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Only a SegmentAtom's list is searched for the entry.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchPredicateSegmentValue(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Anchors S1 at the head of the entry list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateSegmentValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchPredicateFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Prefix search for an entry whose string has a DotChar followed by the name letters at
		/// its end. Labels 5 and 4 are the resume and S2 continuation labels, and the shared
		/// SegmentAtom and saved frame work as in the other searches.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchPredicateTail(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 5 resumes one element further on, producing later matching entries
					// lazily.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 5, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// Fails at nil, so EvaluateBooleanPredicate sees theEmptyStream when no entry
			// qualifies.
			return MatchPredicateTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position as an entry and continues each resulting frame
		/// with label 4.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchPredicateHead(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 4. It forwards the remainder to BindPredicateAtom.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateSegment(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindPredicateAtom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to all elements after the matched entry and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateAtom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element must pass the WfeHelper check for ShiftConstantsInfoEntry.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateHead(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ShiftConstantsInfoEntry))!=null)
			{
				return MatchPredicateChain(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the entry's first argument as Reason and requires the second to be a suitably
		/// qualified string. Label 3 then binds the remaining arguments. Entries with fewer than
		/// two arguments fail.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateChain(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Reason,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Each frame from the string check continues through label 3 with the arguments
				// after the string.
				return (MatchPredicateString(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
		}


		/// <summary>
		/// Label 3 target. Unlike the Modifier patterns, this step does not split the remaining
		/// arguments.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateTerm(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindPredicateTerm(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds Values to all remaining arguments, possibly none, so an entry ending at its string
		/// still matches.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateTerm(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Values,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Only a StringAtom passes. Its character list goes to the DotChar split search.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateString(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchPredicateChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts the split search with ModuleNameLetters anchored at the first character.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchPredicateCharsFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Searches for a DotChar after which the characters equal the name letters exactly,
		/// binding the part before it as ModuleNameLetters. For [a, DotChar, x] with name letters
		/// [x], position 0 fails on a and position 1 succeeds with ModuleNameLetters = [a].
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateCharsFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.ModuleNameLetters,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchPredicatePrefix(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 2 resumes one character further on.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 2, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// At the end of the string there is no DotChar, so this fails.
			return MatchPredicatePrefix(exp, cframe, env, globals);
		}


		/// <summary>
		/// Consumes one DotChar before the name comparison; any other character fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicatePrefix(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeSymbols.DotChar)))
			{
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchPredicateSuffix(exp,cframe,env,globals);
		}


		/// <summary>
		/// Compares the rest of the string with the NameLetters segment bound from the term's first
		/// argument. A non-segment binding raises the matcher exception.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateSuffix(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.compounds.Compound endExp = null;
			Kablok.parser.sexpressions.compounds.Compound startExp=null;
			Kablok.parser.sexpressions.Sexp tempExp=cframe.getBinding(Symbols.NameLetters).firstValue();
			Kablok.parser.sexpressions.atoms.SegmentAtom tempSeg=null; if(!(tempExp is Kablok.parser.sexpressions.atoms.SegmentAtom)) {throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");}
			tempSeg = (Kablok.parser.sexpressions.atoms.SegmentAtom) tempExp;
			endExp=tempSeg.getEnd();
			startExp=tempSeg.getStart();
			while(startExp!=endExp)
			{
				// Input shorter than the name fails the match.
				if(!(exp!=Kablok.parser.sexpressions.compounds.Compound.nil))
				{
					return Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any differing character fails the match.
					if(!(exp.car.equalp(startExp.car)))
					{
						return Kablok.evaluator.streams.KStream.theEmptyStream;
					}
				}
				startExp=(Kablok.parser.sexpressions.compounds.Compound) startExp.cdr;
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Characters left after the name fail in MatchPredicateEnd, so the name must end the
			// string.
			return MatchPredicateEnd(exp,cframe,env,globals);
		}


		/// <summary>
		/// Succeeds only when the input is used up.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateEnd(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the term's first string as NameLetters; any non-string first argument makes
		/// pattern two fail.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateStringAtom(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.StringAtom)
			{
				return MatchPredicateStringChars(((Kablok.parser.sexpressions.atoms.StringAtom) exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		public Kablok.evaluator.streams.Flowable MatchPredicateStringChars(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindPredicateString(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// NameLetters covers the whole string, from its head to nil.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateString(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.NameLetters,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Pattern one of the predicate: the term must pass the WfeHelper check for Epair, with
		/// arguments then matched as name followed by segment.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNext(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair))!=null)
			{
				return MatchPredicateNextRest(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the first argument as Name, not skipping it as MatchOptionalRest does, and
		/// requires exactly one following argument that is a segment. For (Epair n seg) this binds
		/// Name to n; a term with no arguments or with extra arguments fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextRest(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Name,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Rejects a missing second argument and anything after it.
			if((exp == Kablok.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchPredicateNextSegment(exp.car,cframe,env,globals);
			}
		}


		/// <summary>
		/// Only a SegmentAtom is searched for an entry carrying the name.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextSegment(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp is Kablok.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchPredicateNextValue(((Kablok.parser.sexpressions.Sexp) (Kablok.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Anchors S1 at the head of the entry list.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextValue(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return MatchPredicateNextFrom(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Prefix search for an entry whose second argument equals Name. Labels 1 and 0 are the
		/// resume and S2 continuation labels, and origin_frame keeps resumed searches free of this
		/// call's S1.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextFrom(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame origin_frame = cframe;
			Kablok.evaluator.streams.Flowable tempflow = null;
			Kablok.parser.sexpressions.atoms.SegmentAtom seg=new Kablok.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S1,((Kablok.evaluator.streams.Flowable) seg)));
			while(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				if((tempflow=MatchPredicateNextTail(exp, cframe, env,  globals))!=Kablok.evaluator.streams.KStream.theEmptyStream){
					// Label 1 resumes one element further on with the original frame.
					return tempflow.interleave(new Kablok.utils.GenericPromise(this, 1, new object[] { exp, iseg, origin_frame, env, globals }));
				}
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
				seg.setEnd(exp);
			}
			// Fails at nil when no entry carries the name.
			return MatchPredicateNextTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tests the element at the current position and continues each resulting frame with label
		/// 0.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextTail(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp!=Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchPredicateNextHead(exp.car, cframe, env, globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Target of label 0. It forwards the remainder to BindPredicateNextTerm.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextTerm(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return BindPredicateNextTerm(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds S2 to the elements after the matched entry and returns the extended frame.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateNextTerm(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.S2,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// The element must pass the WfeHelper check for ShiftConstantsInfoEntry.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextHead(Kablok.parser.sexpressions.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if((exp=Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ShiftConstantsInfoEntry))!=null)
			{
				return MatchPredicateNextBody(((Kablok.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds the first entry argument as Reason and requires the second to be equal, by equalp,
		/// to the Name bound from the term. Everything after that becomes Values. An entry with
		/// only a reason, or with a different name, fails.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateNextBody(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			if(exp == Kablok.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Reason,((Kablok.evaluator.streams.Flowable) exp.car)));
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			// Name comes from the match frame, set in MatchPredicateNextRest, not from the closure
			// environment.
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Symbols.Name).firstValue().equalp((Kablok.parser.sexpressions.Sexp) exp.car)))
			{
				exp=(Kablok.parser.sexpressions.compounds.Compound) exp.cdr;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
			// Values starts right after the name argument and runs to the end of the entry.
			return BindPredicateNextBody(exp,exp,cframe,env,globals);
		}


		/// <summary>
		/// Binds Values to the remaining arguments, which may be none.
		/// </summary>
		public Kablok.evaluator.streams.Flowable BindPredicateNextBody(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.parser.sexpressions.compounds.Compound iseg, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Values,((Kablok.evaluator.streams.Flowable) new Kablok.parser.sexpressions.atoms.SegmentAtom(exp,Kablok.parser.sexpressions.compounds.Compound.nil))));
		}


		/// <summary>
		/// Head pattern for closure id 0. One argument is bound as Name; any other count yields
		/// theEmptyStream.
		/// </summary>
		public Kablok.evaluator.streams.Flowable MatchPredicateLast(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((exp != Kablok.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Kablok.evaluator.environments.Binding(Symbols.Name,((Kablok.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Kablok.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for closure id 0. It returns FALSE when PpinfoConstantsTableValueExist reports
		/// nothing for Name. Otherwise it returns the result of Equal applied to the modifier from
		/// PpinfoConstantsTableGetModifier and the result of calling the PrivateSymbol procedure.
		/// </summary>
		public Kablok.evaluator.streams.Flowable EvaluatePredicateLast(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// The existence result is compared by reference with Globals.FALSE, not with equalp.
			// Only that exact object takes the FALSE branch, and any other head value counts as
			// present.
			if((object) env.lookupVariable(Symbols.PpinfoConstantsTableValueExist).apply(env.lookupVariable(Symbols.Name).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == (object) Kablok.evaluator.Globals.FALSE)
			{
				return Kablok.evaluator.Globals.FALSE;
			}
			else
			{
				// The two procedure results are consed into a two-element argument list for Equal,
				// and the stream Equal returns is passed back unchanged.
				return env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.PpinfoConstantsTableGetModifier).apply(env.lookupVariable(Symbols.Name).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.PrivateSymbol).apply(Kablok.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		}


		/// <summary>
		/// Re-entry point for the GenericInternalFunction and GenericPromise objects created in
		/// this class with their integer labels. Resume labels (27, 25, 23, 20, 17, 16, 13, 10, 9,
		/// 7, 5, 2, 1) read a five-slot state of position, segment start, origin frame, env and
		/// globals. Continuation labels read a three-slot state of remaining list, env and globals,
		/// and take the frame from arg.
		/// </summary>
		public override Kablok.evaluator.streams.Flowable call(int label, object[] state, Kablok.parser.sexpressions.Sexp arg){
			Kablok.evaluator.streams.Flowable finalRes = null;
			switch(label){
				// A resume label restarts its search at state[0].cdr, one element past the
				// position that already succeeded, so no split is produced twice.
				case 27:
				finalRes = MatchSegmentFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				// A continuation label treats arg as the frame produced by the preceding match,
				// continuing that branch on the stored remainder.
				case 26:
				finalRes = MatchAtStart((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 25:
				finalRes = MatchLeftSegmentFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 24:
				finalRes = BindLeftSegment((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 23:
				finalRes = MatchFirstSegmentFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 22:
				finalRes = BindFirstSegment((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 21:
				finalRes = MatchSingleItem((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 20:
				finalRes = MatchItemFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 19:
				finalRes = BindItem((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 18:
				finalRes = MatchItemsPair((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 17:
				finalRes = MatchItemsFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 16:
				finalRes = MatchLiteralCharsFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 15:
				finalRes = MatchSecondLetters((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 14:
				finalRes = MatchSecondLast((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 13:
				finalRes = MatchSecondFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 12:
				finalRes = BindSecondSegment((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 11:
				finalRes = MatchSecondValue((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 10:
				finalRes = MatchSecondValuesFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 9:
				finalRes = MatchOptionalFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 8:
				finalRes = MatchOptionalSingle((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 7:
				finalRes = MatchOptionalChain((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 6:
				finalRes = MatchPredicateItem((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 5:
				finalRes = MatchPredicateFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 4:
				finalRes = BindPredicateSegment((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 3:
				finalRes = MatchPredicateTerm((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
				case 2:
				finalRes = MatchPredicateCharsFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 1:
				finalRes = MatchPredicateNextFrom((Kablok.parser.sexpressions.compounds.Compound) ((Kablok.parser.sexpressions.compounds.Compound) state[0]).cdr, (Kablok.parser.sexpressions.compounds.Compound) state[1], (Kablok.evaluator.environments.Frame) state[2], (Kablok.evaluator.environments.Environment) state[3], (Kablok.evaluator.Globals) state[4]);
				break;
				case 0:
				finalRes = MatchPredicateNextTerm((Kablok.parser.sexpressions.compounds.Compound) state[0], (Kablok.evaluator.environments.Frame) arg, (Kablok.evaluator.environments.Environment) state[1], (Kablok.evaluator.Globals) state[2]);
				break;
			}
			// A label without a case leaves finalRes null.
			return finalRes;
		}
		/// <summary>
		/// Selects which of the four procedures apply runs; set by the constructor and copied by
		/// getcopy.
		/// </summary>
		public int closureid =0;
		/// <summary>
		/// env goes to the base ClosureAtom, which is where apply reads env from. The globals
		/// parameter is not stored, so getcopy can pass null for it.
		/// </summary>
		public MatchClosure6(int cid, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals): base(env)
		{
			closureid=cid;
		}


		/// <summary>
		/// Runs the head pattern chosen by closureid on args. On a match, it runs the body in env
		/// adjoined with the first frame. If the head pattern fails, the result depends on exp:
		/// CallXOperator gives theEmptyStream, any other SymbolAtom is returned as is, and anything
		/// else raises OutOfTheLanguageException.
		/// </summary>
		public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.streams.Flowable retValue = null;
			Kablok.evaluator.streams.Flowable carArg=null;
			// Each case assigns carArg before testing it, so the fallback below can tell a failed
			// head match from a successful one.
			switch(closureid){
				case 3:
				if((carArg=MatchSingleton(args,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
				{
					retValue=MatchFalse(env.adjoin((Kablok.evaluator.environments.Frame) carArg.getHead()),globals);
				}
				break;
				case 2:
				if((carArg=MatchSingleBinding(args,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
				{
					retValue=MatchWithDefinition(env.adjoin((Kablok.evaluator.environments.Frame) carArg.getHead()),globals);
				}
				break;
				case 1:
				if((carArg=MatchOptionalBinding(args,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
				{
					retValue=MatchBooleanPredicate(env.adjoin((Kablok.evaluator.environments.Frame) carArg.getHead()),globals);
				}
				break;
				case 0:
				if((carArg=MatchPredicateLast(args,env,globals))!=Kablok.evaluator.streams.KStream.theEmptyStream)
				{
					retValue=EvaluatePredicateLast(env.adjoin((Kablok.evaluator.environments.Frame) carArg.getHead()),globals);
				}
				break;
			}
			// This runs only when the head pattern returned theEmptyStream, such as a call with
			// zero or two arguments.
			if(carArg==Kablok.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison against CallXOperator; in that case the call produces an
				// empty result, not an error.
				if(exp==Symbols.CallXOperator)
				{
					retValue= Kablok.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
				// Any other symbol expression is handed back unchanged as the value of the failed
				// call.
				if(exp is Kablok.parser.sexpressions.atoms.SymbolAtom)
				{
					retValue = exp;
				}
				else
				{
				// A non-symbol expression with unmatched arguments is reported as
				// OutOfTheLanguageException carrying that expression.
				throw new Kablok.exceptions.OutOfTheLanguageException(exp);
				}}
			}
			return retValue;
		}


		/// <summary>
		/// Produces a closure with the same id bound to a different environment. globals is passed
		/// as null, which the constructor ignores.
		/// </summary>
		public override Kablok.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.evaluator.environments.Environment env)
		{
			return new MatchClosure6(closureid, env, null);
		}


	}
}

/*
 * Implements four list-rewriting rules in one closure class, with the id given to the constructor
 * choosing which rule apply runs. Each rule first matches the argument list against a shape and
 * builds a Frame of symbol bindings. It then evaluates a template in the closure's environment
 * extended with that frame, by looking up bound and rule-function symbols and applying them. Rules
 * 3 and 2 bind fixed leading positions. Rules 1 and 0 try each split point of the list, then need
 * a greedy run of VbCommentStatementSymbol elements followed by a JavaSinglePropDeclarationSymbol
 * element, and they yield further matches lazily through promises and flatmap continuations that
 * re-enter through call with numeric labels.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures24 {
	/// <summary>
	/// Marked serializable; beyond the ClosureAtom base state an instance holds only closureid, so
	/// copies made by getcopy differ only in environment.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure:ClosureAtom {
		/// <summary>
		/// Rule 3 matcher: needs at least three elements and binds them in order to MapSetSymbol,
		/// OldElementsSymbol and AnyOtherElementSymbol, with the remainder bound to RestSymbol. For
		/// (m o x r1 r2), RestSymbol gets the segment (r1 r2); for (m o) the result is the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// addBinding's result is kept in cframe each time, and that frame itself is
				// returned as the Flowable result; callers read it back with getHead().
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!(exp == Compound.nil)){
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							SymbolCatalog.MapSetSymbol, exp.car));
					exp = exp.cdr;
				}
				else{
					// Running out of elements at any of the three fixed positions fails the whole
					// match.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				if(!(exp == Compound.nil)){
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							SymbolCatalog.OldElementsSymbol, exp.car));
					exp = exp.cdr;
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				if(!(exp == Compound.nil)){
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							SymbolCatalog.AnyOtherElementSymbol, exp.car));
					exp = exp.cdr;
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// exp now points past the third element; it may be nil, in which case RestSymbol
				// binds an empty segment.
				return this.BindRestSegment( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Binds RestSymbol to a SegmentAtom running from exp to the end of the list and returns
		/// the frame; this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
			}

		/// <summary>
		/// Template for rule 3, evaluated in env extended with the match frame. It calls
		/// CreatePropertyDeclarationsSymbol's function with MapSet's value, then ConsSegmentSymbol
		/// applied to (AnyOtherElement OldElements), then the Rest elements spliced in by
		/// crossAppend rather than added as one item. For a match of (m o x r1 r2) this is
		/// CreatePropertyDeclarations(m, ConsSegment(x, o), r1, r2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(
					SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(
					SymbolCatalog.MapSetSymbol).crossCons(env.lookupVariable(
					SymbolCatalog.ConsSegmentSymbol).apply(env.lookupVariable(
					SymbolCatalog.AnyOtherElementSymbol).crossCons(env.lookupVariable(
					SymbolCatalog.OldElementsSymbol).crossCons(Compound.nil)), 
					null,
					globals).crossCons(env.lookupVariable(
					SymbolCatalog.RestSymbol).crossAppend(Compound.nil))), null, globals);
			}

		/// <summary>
		/// Rule 2 matcher: succeeds only for exactly two elements, binding MapSetSymbol and
		/// OldElementsSymbol; any other length gives the empty stream. The length check up front is
		/// why no nil tests are needed before reading exp.car.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp.Length() == 2){
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							SymbolCatalog.MapSetSymbol, exp.car));
					exp = exp.cdr;
				
				
					cframe = cframe.addBinding(
						new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							SymbolCatalog.OldElementsSymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

		/// <summary>
		/// Template for rule 2: applies SegmentSymbol to the result of MUtils.the_sexecuting with
		/// GetAllValuesSymbol and MapSet's value, passed through SegmentReverse and then
		/// SegmentFlatten, followed by the reversed OldElements value. Both parts are joined with
		/// crossAppend, so their elements are spliced into one argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairTemplate(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(
					SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(
					SymbolCatalog.SegmentFlattenSymbol).apply(env.lookupVariable(
					SymbolCatalog.SegmentReverseSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
					SymbolCatalog.GetAllValuesSymbol, env.lookupVariable(
					SymbolCatalog.MapSetSymbol)).apply(Compound.nil, null, globals).crossCons(Compound.nil), 
					null,
					globals).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(
					SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(
					SymbolCatalog.OldElementsSymbol).crossCons(Compound.nil), 
					null,
					globals).crossAppend(Compound.nil)), null, globals);
			}

		/// <summary>
		/// Rule 1 matcher entry: starts the split search with an empty frame and with iseg equal to
		/// exp, so the first prefix tried is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return this.MatchSegmentsLoop( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Tries each split of the list into a prefix, bound to ScratchSymbolOne, and a remainder
		/// passed to MatchPatternElements, shortest prefix first. For (a b c) the remainders tried
		/// are (a b c), (b c), (c) and (). On the first success it returns that stream interleaved
		/// with a promise whose label 4 case in call resumes here from exp.cdr, so later splits are
		/// produced only on demand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsLoop(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// ccframe keeps the frame without the prefix binding; the promise stores it so a
				// resumed search binds a fresh prefix segment.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
				// flagr covers iseg up to exp; its end moves with setEnd as exp advances, and the
				// frame passed down sees those moves because it holds this same object.
				SegmentAtom flagr = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.ScratchSymbolOne, flagr));
				while(!(exp == Compound.nil)){
					// The loop returns at the first success, so flagr is no longer moved once a
					// frame holding it has been handed out.
					if(!((flag = MatchPatternElements( exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						return flag.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 4,
								new Object[]{exp, iseg, ccframe, env, globals}));
					}
					exp = exp.cdr;
					flagr.setEnd(exp);
				}
				// After the loop exp is nil: the last split uses the whole list as prefix with an
				// empty remainder.
				return MatchPatternElements( exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Starts the comment-run scan of the remainder, with iseg marking where the run begins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElements(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return this.MatchElementsLoop( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Matches a run of leading VbCommentStatementSymbol elements, bound as a segment to
		/// CommentsSymbol, then hands the first other element to MatchHeadElement. The run is
		/// greedy: every leading comment is consumed and no shorter run is tried. For (c1 c2 p r),
		/// CommentsSymbol covers (c1 c2) and p goes to MatchHeadElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementsLoop(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
				SegmentAtom flagr = new SegmentAtom(iseg, exp);
				// CommentsSymbol is bound on top of the incoming frame; its segment starts empty
				// and grows through flagr.setEnd.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,flagr));
				while(!(exp == Compound.nil)){
					// Each element is tested against ccframe, which lacks the CommentsSymbol
					// binding, and a success yields the frame to carry on with.
					if(!((flag = this.CheckElementType( exp.car, ccframe,env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						exp = exp.cdr;
						// A single result frame replaces ccframe and the scan continues inline;
						// CheckElementType returns its input frame, so this is the path it takes.
						if(flag.isSingletonStream()){
							ccframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flag.getHead());
						}
						else{
							// Several result frames: the scan continues once per frame through
							// label 3 of call, which restarts this loop at the advanced exp with
							// the same iseg and that frame as the base.
							return flag.flatmap(
								new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
									this, 3,
									new Object[]{exp,iseg,env,globals}));
						}
					}
					else{
						// The first non-comment element ends the run; cframe carries the
						// CommentsSymbol segment whose end was last set to this position.
						return this.MatchHeadElement( exp, cframe,  env, globals) ;
					}
					flagr.setEnd(exp);
				}
				// Every element was a comment, so exp is nil here and MatchHeadElement fails.
				return this.MatchHeadElement( exp, cframe, env, globals) ;
			}

		// Aux function optimized for filtering.
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementType(
			Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Succeeds with the unchanged frame only when exp has the VbCommentStatementSymbol
				// type; it adds no binding.
				if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)){
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
	
		/// <summary>
		/// Requires the next element to have the JavaSinglePropDeclarationSymbol type and binds it
		/// to PropDeclSymbol. A missing or other element fails the match, which sends the split
		/// search in MatchSegmentsLoop on to a longer prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if(!(exp == Compound.nil)){
					if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol, exp.car, env, globals)){
						cframe = cframe.addBinding(
							new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
								SymbolCatalog.PropDeclSymbol, exp.car));
					}
					else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Whatever follows the declaration, possibly nothing, becomes the ScratchSymbolTwo
				// segment.
				return this.BindRestElement( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Binds ScratchSymbolTwo to the segment from exp to the list's end and returns the
		/// finished frame; it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestElement(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.ScratchSymbolTwo, new SegmentAtom(exp, Compound.nil)));
			}

		/// <summary>
		/// Template for rule 1. It calls VbObjectUserControlModifierSymbol's function with the
		/// prefix elements followed by the elements of a CreatePropertyDeclarationsSymbol call.
		/// That call's arguments are the results of MapSetArrowSymbol and SegmentSymbol called with
		/// no arguments, then the comment run, the declaration and the trailing elements. For (a c1
		/// p r) split after a, this gives VbObjectUserControlModifier(a,
		/// ...CreatePropertyDeclarations(MapSetArrow(), Segment(), c1, p, r)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithSegments(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// The crossAppend(Compound.nil) after the CreatePropertyDeclarations call splices
				// its result into the argument list instead of adding it as one element.
				return env.lookupVariable(SymbolCatalog.VbObjectUserControlModifierSymbol).apply(env.lookupVariable(
					SymbolCatalog.ScratchSymbolOne).crossAppend(env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, 
					globals).crossCons(env.lookupVariable(
					SymbolCatalog.CommentsSymbol).crossAppend(env.lookupVariable(
					SymbolCatalog.PropDeclSymbol).crossCons(env.lookupVariable(
					SymbolCatalog.ScratchSymbolTwo).crossAppend(Compound.nil))))), null, globals).crossAppend(Compound.nil)), 
					null,
					globals);
			}

		/// <summary>
		/// Rule 0 matcher: runs the same split search as MatchSegments, but through its own loop
		/// and continuation labels.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return this.MatchTailLoop( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Same prefix search as MatchSegmentsLoop; the promise uses label 1, which resumes here
		/// from exp.cdr with the saved base frame ccframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailLoop(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
				SegmentAtom flagr = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.ScratchSymbolOne, flagr));
				while(!(exp == Compound.nil)){
					if(!((flag = this.MatchTailElements( exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						return flag.interleave(
							new Zenletia.Kablok.Runtime.utils.GenericPromise(
								this, 
								1, 
								new Object[]{
									exp, 
									iseg, 
									ccframe, 
									env, 
									globals
								}));
					}
					exp = exp.cdr;
					flagr.setEnd(exp);
				}
				return this.MatchTailElements( exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Starts the rule 0 comment-run scan on the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElements(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return this.MatchTailElementsLoop( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Same greedy comment-run scan as MatchElementsLoop, binding CommentsSymbol; results with
		/// several frames continue through label 0 of call, and the first non-comment element goes
		/// to MatchTailHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsLoop(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
				SegmentAtom flagr = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.CommentsSymbol, flagr));
				while(!(exp == Compound.nil)){
					if(!((flag = this.CheckTailType( exp.car, ccframe,env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						exp = exp.cdr;
						if(flag.isSingletonStream()){
							ccframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flag.getHead());
						}
						else{
							return flag.flatmap(
								new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
									this, 
									0, 
									new Object[]{
										exp,
										iseg,
										env,
										globals
									}));
						}
					}
					else{
						return this.MatchTailHead( exp, cframe, env, globals) ;
					}
					flagr.setEnd(exp);
				}
				// Reached only when the remainder is all comments, and MatchTailHead then fails on
				// nil.
				return this.MatchTailHead( exp, cframe, env, globals) ;
			}

		// Aux function optimized for filtering.
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailType(
			Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Same test as CheckElementType: the frame passes through unchanged for a
				// VbCommentStatementSymbol element, otherwise the match fails.
				if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)){
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}

		/// <summary>
		/// Same check as MatchHeadElement: it binds PropDeclSymbol to a
		/// JavaSinglePropDeclarationSymbol element and fails on nil or any other element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailHead(
			Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if(!(exp == Compound.nil)){
					if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol, exp.car, env, globals)){
						cframe = cframe.addBinding(
							new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
								SymbolCatalog.PropDeclSymbol, exp.car));
					}
					else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return this.BindTailRest( exp, exp, cframe, env, globals) ;
			}

		/// <summary>
		/// Binds the remaining elements to ScratchSymbolTwo; it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(
			Compound exp,
			Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
						SymbolCatalog.ScratchSymbolTwo, new SegmentAtom(exp, Compound.nil)));
			}

		/// <summary>
		/// Template for rule 0, built like ExpandWithSegments but passing the arguments to
		/// ClassModifierSymbol's function instead of VbObjectUserControlModifierSymbol's.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailTemplate(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(SymbolCatalog.ClassModifierSymbol).apply(env.lookupVariable(
					SymbolCatalog.ScratchSymbolOne).crossAppend(env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, 
					globals).crossCons(env.lookupVariable(
					SymbolCatalog.CommentsSymbol).crossAppend(env.lookupVariable(
					SymbolCatalog.PropDeclSymbol).crossCons(env.lookupVariable(
					SymbolCatalog.ScratchSymbolTwo).crossAppend(Compound.nil))))), null, globals).crossAppend(Compound.nil)), 
					null,
					globals);
			}

		/// <summary>
		/// Selects the rule that apply runs (3, 2, 1 or 0); getcopy passes it on unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is kept here; env is handed to the ClosureAtom base.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		    base(env){
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. On a match where exp is not
		/// CallXOperatorSymbol, the template is evaluated only for the first frame, taken by
		/// fr.getHead(). When exp is CallXOperatorSymbol, every frame of the match stream is
		/// expanded lazily through flatmap. Rule 2 always takes the first-frame path.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals){
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable fr = null;
				switch(closureid){
					case 3:
						if(!((fr = this.BindArguments( 
							args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
							if(!(exp == SymbolCatalog.CallXOperatorSymbol)){
								ret = this.ExpandTemplate( 
									env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fr.getHead()),
									globals);
							}
							else{
								// Label 6 of call expands ExpandTemplate once for each frame of
								// fr.
								ret = fr.flatmap(
									new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
										this, 
										6, 
										new Object[]{
											globals
										}));
							}
						}
						break;
					case 2:
						if(!((fr = this.BindPairArguments( 
							args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
							// Rule 2 expands from the first frame whatever exp is.
							ret = this.ExpandPairTemplate( 
								env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fr.getHead()),
								globals);
						}
						break;
					case 1:
						if(!((fr = this.MatchSegments( 
							args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
							if(!(exp == SymbolCatalog.CallXOperatorSymbol)){
								ret = this.ExpandWithSegments( 
									env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fr.getHead()),
									globals);
							}
							else{
								// Label 5 of call expands ExpandWithSegments once for each frame.
								ret = fr.flatmap(
									new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
										this, 
										5, 
										new Object[]{
											globals
										}));
							}
						}
						break;
					case 0:
						if(!((fr = this.MatchTailSegments( 
							args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
							if(!(exp == SymbolCatalog.CallXOperatorSymbol)){
								ret = this.ExpandTailTemplate( 
									env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fr.getHead()),
									globals);
							}
							else{
								// Label 2 of call expands ExpandTailTemplate once for each frame.
								ret = fr.flatmap(
									new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
										this, 
										2, 
										new Object[]{
											globals
										}));
							}
						}
						break;
				}
				// No match: under CallXOperatorSymbol the result is the empty stream; otherwise a
				// SymbolAtom exp is returned as is, and any other exp raises
				// OutOfTheLanguageException.
				if(fr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					if(exp == SymbolCatalog.CallXOperatorSymbol){
						ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else{
						if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
							ret = exp;
						}
						else{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				return ret;
			}

		/// <summary>
		/// Returns a new closure for the same rule bound to another environment; globals is passed
		/// to the constructor as null.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new PatternMatchClosure(closureid, env, null);
		}
		/// <summary>
		/// Continuation entry for the promises and flatmap functions created above, chosen by
		/// label; state holds the objects given when each was created, and arg is the stream
		/// element being processed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch(label) {
				case 6:
					// Labels 6, 5 and 2 extend env with the match frame taken from arg and expand
					// the rule 3, rule 1 and rule 0 templates; the adjoined environment is also
					// left in the static InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					ret = this.ExpandTemplate(InternalFunction.addjoinresult,((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					ret = this.ExpandWithSegments( InternalFunction.addjoinresult,((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				// Resumes the rule 1 prefix search one element past the split that last succeeded,
				// starting again from the saved base frame.
				case 4:
					ret = this.MatchSegmentsLoop( 
						((
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, 
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),
					((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				// Continues the rule 1 comment-run scan from the saved position, using the frame
				// in arg as the base.
				case 3:
					ret = this.MatchElementsLoop( 
						((
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), 
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
					((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					ret = this.ExpandTailTemplate( InternalFunction.addjoinresult,((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				// Resumes the rule 0 prefix search one element past the last successful split.
				case 1:
					ret = this.MatchTailLoop( 
						((
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, 
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),
					((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				// Continues the rule 0 comment-run scan with the frame in arg as its base.
				case 0:
					ret = this.MatchTailElementsLoop( 
						((
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), 
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), 
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
					((
						Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
					break;
			}
			return ret;
		}
	}
}

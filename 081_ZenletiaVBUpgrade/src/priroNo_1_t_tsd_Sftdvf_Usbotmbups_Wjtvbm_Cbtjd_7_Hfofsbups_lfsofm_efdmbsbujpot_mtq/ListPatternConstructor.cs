/*
 * Matches a list expression against a fixed sequence of element kinds. The sequence is an RLiteral
 * (bound as Ident), a ColonResult form (TypesList), an RArguments element (ArgsQuery), a run of
 * RModuleDeclaration elements (Declarations), an RStatement (Body) and a run of RModifier elements
 * (Modifiers), after which the list must be exhausted. Each Match method takes the remaining list
 * and a Frame of bindings and returns a Flowable of frames, where the empty stream means no match.
 * When a step yields more than one frame, the remaining steps resume per frame through call, keyed
 * by the label stored in each GenericInternalFunction or GenericPromise. RuleClosure reads the
 * same six bound names back and passes them, in order, to the value of ClassConstructorResult.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
	/// <summary>
	/// Type constructor whose match method threads one Frame through the chain MatchColon,
	/// MatchArgs, MatchDeclarations, MatchStatement, MatchModifiers and MatchEnd, each step
	/// consuming the head of the list it is given.
	/// </summary>
	[Serializable()]
	public class ListPatternConstructor: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor 
	{
		/// <summary>
		/// The constructor runs first and binds KeywordSymbols.RModuleDeclaration in env. This
		/// method then also binds functor_m to the same instance and returns whatever
		/// defineVariable returns.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define( global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return( env.defineVariable( functor_m, new ListPatternConstructor( env, globals))); 
		}
		
		/// <summary>
		/// The IsInitialized guard lets repeated calls on an already initialized env leave the
		/// existing ResTo method as it is.
		/// </summary>
		public override void execbody ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !env.IsInitialized()) {
			env.defineMethod( KeywordSymbols.ResTo,  new ConjunctionClosure(0, env, globals));
			
			} 
			
		}
		
		/// <summary>
		/// Entry point for a whole expression. A nil list, or a first element that is not an
		/// RLiteral, fails at once with the empty stream.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings start from the empty PairFrame and are added immediately; the frame is
			// never mutated in place.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame topself = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ( !( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				if ( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RLiteral, exp_m.car, env, globals)) {
					topself = topself.addBinding( new Binding( KeywordSymbols. Ident,  exp_m.car));
				
					} else {
						
					return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
					
					}
				// From here on exp_m is the tail after the literal, so the next element must be
				// the ColonResult form.
				exp_m = exp_m.cdr;
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
			if ( !( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				// MatchColon may yield several frames, so MatchArgs cannot be called directly.
				// Label 5 carries the tail after the colon form plus env and globals, and call
				// feeds each frame in as cframe.
				return( this.MatchColon( exp_m.car, topself, env, globals).flatmap(  new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{ exp_m.cdr, env, globals})));
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		/// <summary>
		/// Requires one RArguments element and binds it as ArgsQuery. MatchDeclarations then gets
		/// the same tail twice: once as the cursor and once as the fixed start of the Declarations
		/// segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				if ( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RArguments, exp_m.car, env, globals)) {
					cframe = cframe.addBinding( new Binding( KeywordSymbols. ArgsQuery,  exp_m.car));
				
					} else {
						
					return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
					
					}
				exp_m = exp_m.cdr;
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
			// Passing exp_m as both cursor and segment start makes the Declarations segment begin
			// empty at the current position.
			return( this.MatchDeclarations( exp_m, exp_m, cframe, env, globals));
		}
		
		/// <summary>
		/// Greedily consumes consecutive RModuleDeclaration elements. It stops at the first element
		/// that is not one, and that element is handed to MatchStatement rather than failing the
		/// match. With zero declarations the segment stays empty.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarations( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			// tmpframe keeps the frame without the Declarations binding; it is only used to test
			// each element, while cframe, which has the binding, is what continues down the chain.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			
			// The segment spans from iseg_m up to, but not including, exp_m.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpatom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg_m, exp_m);
			
			// The binding holds a reference to tmpatom, so the setEnd calls in the loop below
			// widen the bound segment after this line. Example: for (D1 D2 S) the segment grows to
			// cover D1, then D1 D2, and MatchStatement receives (S).
			cframe = cframe.addBinding( new Binding( KeywordSymbols. Declarations, tmpatom));
			
			while ( exp_m != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			
			if (( result = this.MatchModuleDeclaration( exp_m.car, tmpframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				exp_m = exp_m.cdr;
				
				// A single result is unwrapped and the loop continues. Several results cannot
				// share one loop, so the rest of the scan is handed to call under label 4.
				if ( result.isSingletonStream()) {
					tmpframe = ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					
					} else {
					
					// Label 4 restarts MatchDeclarations from the advanced cursor with the
					// original segment start, once for each frame in result.
					return( result.flatmap(  new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{ exp_m, iseg_m, env, globals})));
					
					}
				
				} else {
				
				return( this.MatchStatement( exp_m, cframe, env, globals));
				
				}
			// Runs only after a successful element, so the end always points just past the last
			// consumed declaration.
			tmpatom.setEnd( exp_m);
			
			}
			
			// Reached when the list runs out during the declaration scan. MatchStatement then
			// fails on the nil list, because a statement must follow.
			return( this.MatchStatement( exp_m, cframe, env, globals));
			
		}
		
		/// <summary>
		/// Tests one element against RModuleDeclaration and binds nothing; success returns the
		/// incoming frame unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleDeclaration( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RModuleDeclaration, exp_m, env, globals))) {
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				} else 
			
			return( cframe);
			
		}
		
		/// <summary>
		/// Requires exactly one RStatement element, bound as Body. The tail then starts the
		/// Modifiers segment in the same way MatchArgs starts Declarations.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatement( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				if ( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RStatement, exp_m.car, env, globals)) {
					cframe = cframe.addBinding( new Binding( KeywordSymbols. Body,  exp_m.car));
				
					} else {
						
					return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
					
					}
				exp_m = exp_m.cdr;
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
			return( this.MatchModifiers( exp_m, exp_m, cframe, env, globals));
		}
		
		/// <summary>
		/// Same greedy segment scan as MatchDeclarations, applied to RModifier elements and bound
		/// as Modifiers. Whatever it cannot consume goes to MatchEnd, so any element left that is
		/// not a modifier makes the whole match fail.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiers( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpatom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg_m, exp_m);
			
			cframe = cframe.addBinding( new Binding( KeywordSymbols. Modifiers, tmpatom));
			
			while ( exp_m != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			
			if (( result = this.MatchModifier( exp_m.car, tmpframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				exp_m = exp_m.cdr;
				
				if ( result.isSingletonStream()) {
					tmpframe = ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					
					} else {
					
					// Label 3 resumes the modifier scan from the advanced cursor for each frame in
					// result.
					return( result.flatmap(  new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{ exp_m, iseg_m, env, globals})));
					
					}
				
				} else {
				
				return( this.MatchEnd( exp_m, cframe, env, globals));
				
				}
			// Moves the bound Modifiers segment end past the modifier just consumed.
			tmpatom.setEnd( exp_m);
			
			}
			
			return( this.MatchEnd( exp_m, cframe, env, globals));
			
		}
		
		/// <summary>
		/// Tests one element against RModifier; success returns the frame unchanged and adds no
		/// binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifier( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RModifier, exp_m, env, globals))) {
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				} else 
			
			return( cframe);
			
		}
		
		/// <summary>
		/// Final step: succeeds with the accumulated frame only when no elements remain.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				return( cframe);
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		/// <summary>
		/// The non-null value returned by wfeFunctorCheckExpression is cast to Compound, and its
		/// cdr is read as the arguments of the ColonResult form. Those arguments become the types
		/// list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColon( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (( exp_m = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp_m, KeywordSymbols. ColonResult)) != null) {
				return( this.MatchTypesList((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp_m).cdr, cframe, env, globals));
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		/// <summary>
		/// Note the argument order: MatchTypesSegment takes env before cframe.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypesList( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return( this.MatchTypesSegment( exp_m, exp_m, env, cframe, globals));
		}
		
		/// <summary>
		/// Scans the colon form's arguments as RType elements followed by a final VoidKey form.
		/// Unlike the declaration scan, an element that is neither fails the whole match. Example
		/// (T1 T2 (VoidKey)): T1 and T2 are consumed, and the segment grows to T1 T2. At the last
		/// element MatchLastVoid succeeds with TypesList bound to (T1 T2).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypesSegment( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			
			// tmpresult threads the per-type frames, which lack the TypesList binding. tmpframe
			// carries the binding and is the frame a successful match returns.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = cframe;
			
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpatom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg_m, exp_m);
			
			// As in MatchDeclarations, the segment is bound first and its end is moved by setEnd
			// during the loop.
			tmpframe = tmpframe.addBinding( new Binding( KeywordSymbols. TypesList, tmpatom));
			
			while ( exp_m != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			
			// MatchLastVoid only succeeds when exp_m has exactly one element left, so earlier
			// positions fall through to the type test on the next line.
			if (( result = this.MatchLastVoid( exp_m, tmpframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// interleave merges two outcomes. The first is the void-ending match already
				// found. The second, the label 1 promise, treats that last element as one more
				// type and continues scanning.
				return( result.interleave(  new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{ exp_m, iseg_m,  cframe, env, globals})));
				} else 
			if ((( tmpresult = this.MatchType( exp_m.car, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				exp_m = exp_m.cdr;
				
				// A single frame is unwrapped and the loop continues. Several frames are continued
				// through call under label 2, which takes env from the instance field because this
				// state array does not carry it.
				if ( tmpresult.isSingletonStream()) {
					tmpresult = ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead();
					
					} else {
					
					return( tmpresult.flatmap(  new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{ exp_m, iseg_m, globals})));
					
					}
				
				} else {
				
				// An element that is neither a type nor a trailing void form ends the attempt with
				// no frames.
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
			// Moves the bound TypesList end past the type element just consumed.
			tmpatom.setEnd( exp_m);
			
			}
			
			// Reached when the list is exhausted, so exp_m is nil here. MatchLastVoid's
			// one-element test then does not hold, and this returns the empty stream; successful
			// matches come from the interleave above.
			return( this.MatchLastVoid( exp_m, tmpframe, env, globals));
			
		}
		
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( !( global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType( KeywordSymbols. RType, exp_m, env, globals))) {
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				} else 
			
			return( cframe);
			
		}
		
		/// <summary>
		/// Checks that exp_m is non-nil and that its cdr is nil, meaning exactly one element is
		/// left; only then does it try that element as a void form.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastVoid( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(( exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp_m.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) {
				return( this.MatchVoid( exp_m.car, cframe, env, globals));
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		/// <summary>
		/// Accepts only a VoidKey form, and MatchVoidEnd then requires it to have no arguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoid( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (( exp_m = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp_m, KeywordSymbols. VoidKey)) != null) {
				return( this.MatchVoidEnd((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp_m).cdr, cframe, env, globals));
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoidEnd( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp_m,  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp_m == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
				return( cframe);
				
				} else {
				
				return( global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream );
				
				}
		}
		
		/// <summary>
		/// Continuation dispatcher for the labels created above. Each case unpacks the state array
		/// in the same order its creation site packed it, and arg is the next frame from the stream
		/// being flatmapped. An unlisted label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label,  object[] state,  global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label) {
				
				
				// From match: state holds the tail after the colon form, env and globals.
				case 5: 
				{
					result = this.MatchArgs(( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				
				
				// From MatchDeclarations: state holds the advanced cursor, the segment start, env
				// and globals.
				case 4: 
				{
					result = this.MatchDeclarations(( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				
				
				// From MatchModifiers, laid out like label 4.
				case 3: 
				{
					result = this.MatchModifiers(( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				
				
				// From MatchTypesSegment's multi-frame branch. env here is the instance field set
				// in the constructor.
				case 2: 
				{
					result = this.MatchTypesSegment(( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				
				
				// The interleave alternative, with state holding the remaining list, segment
				// start, cframe, env and globals. It tries the head as a type, then continues on
				// the tail under label 0, which re-enters MatchTypesSegment.
				case 1: 
				{
					return( this.MatchType((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]).flatmap(  new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{((( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr),( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]})));
				}
				
				
				
				// Same call as label 2; it is created only by label 1 and has the same three-slot
				// state.
				case 0: 
				{
					result = this.MatchTypesSegment(( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, ( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
			}
			return( result);
		}
		
		/// <summary>
		/// The env, globals and type fields assigned here are inherited from TypeConstructor.
		/// Registering this instance under RModuleDeclaration happens on every construction,
		/// including each call to Define.
		/// </summary>
		public ListPatternConstructor( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  global::Zenletia.Kablok.Runtime.evaluator.Globals g): base( KeywordSymbols. ClassDestructorKey) {
		env = e;
		
		globals = g;
		
		type = KeywordSymbols. RModuleDeclaration;
		
		e.defineVariable( KeywordSymbols. RModuleDeclaration, this);
		
		}
	}
	/// <summary>
	/// Closure that reads Ident, TypesList, ArgsQuery, Declarations, Body and Modifiers from an
	/// environment and passes them to the ClassConstructorResult value.
	/// </summary>
	[Serializable()]
	public class RuleClosure: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// The arguments are chained with crossCons onto Compound.nil in this order, and apply is
		/// called with a null exp.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return( env.lookupVariable( KeywordSymbols. ClassConstructorResult).apply( env.lookupVariable( KeywordSymbols. Ident).crossCons( env.lookupVariable( KeywordSymbols. TypesList).crossCons( env.lookupVariable( KeywordSymbols. ArgsQuery).crossCons( env.lookupVariable( KeywordSymbols. Declarations).crossCons( env.lookupVariable( KeywordSymbols. Body).crossCons( env.lookupVariable( KeywordSymbols. Modifiers).crossCons( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),  null, globals));
			
		}
		/// <summary>
		/// Selects the behaviour in apply; only 0 is handled there, and getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not stored.
		/// </summary>
		public RuleClosure( int cid,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals): base( env) {
		closureid = cid;
		
		}
		
		/// <summary>
		/// With closureid 0 and no arguments, it builds the result in env adjoined with an empty
		/// PairFrame. Non-empty args route to the exp checks below. For any other closureid,
		/// forcilboom stays null and null is returned.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable forcilboom = null;
			
			if ( closureid == 0) {
				if ( args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					forcilboom = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					
					// forcilboom is the empty PairFrame, so getHead supplies the frame adjoined to
					// env before the six variables are looked up.
					newenv = this.BuildResult( env.adjoin(( global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) forcilboom.getHead()), globals);
					
				} else {
					
					forcilboom = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
			}
			
			// Only the non-empty-args case reaches this: exp equal to CallXOperator yields no
			// results, a SymbolAtom is returned as is, and anything else throws
			// OutOfTheLanguageException.
			if (forcilboom == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ( exp == KeywordSymbols. CallXOperator) {
					newenv = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
					} else {
					
					if ( exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						newenv = exp;
						
						} else {
						
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
						
						}
					
					}
				
			} 
			return( newenv);
		}
		
		/// <summary>
		/// The copy keeps closureid but binds the given env; null globals is harmless because the
		/// constructor ignores that parameter.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return( new RuleClosure( closureid, env, null));
			
		}
	}
}

/*
 * Resumes suspended steps of a stream-based evaluator by label. The code packs a label and a state
 * array into GenericPromise or GenericInternalFunction objects, and call later receives them back
 * and picks the matching case. Each case unpacks state slots by fixed position and type, takes a
 * frame either from arg or from state, and passes the pieces to one helper of the partial class.
 * Some labels chain to the next lower label: a case that interleaves or flatmaps builds an object
 * carrying that label, so control re-enters call through it. Four cases share the static slot
 * INTERNAL.addjoinresult, which each writes and reads back within one case.
 */
using System;
using Kablok = Zenletia.Kablok.Runtime;
using SEXP = Zenletia.Kablok.Runtime.parser.sexpressions;
using Parser = Zenletia.Kablok.Runtime.parser;
using INTERNAL = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using UTILS = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq{
	public partial class ClosureSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Dispatches on label and returns the stream the chosen continuation produces. arg is the
		/// value being fed back, usually a frame, or one test result in the per-element filter
		/// cases, while state holds what the suspended step captured. The layout of state is fixed
		/// per label. Any code that builds a promise or function for a label must store the same
		/// types in the same order, or the casts in that case throw InvalidCastException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			// Stays null unless a case assigns it, so a label with no matching case makes call
			// return null rather than an empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result = null;
			// There are 166 labels, running from 165 down to 0 with no gaps. Several cases end
			// with an early return instead of break. That gives the same outcome as storing into
			// Result, because only the final return follows the switch.
			switch(label){
				// Adjoin layout, shared with labels 126, 82 and 38: arg is a list whose head is a
				// frame, and state[0] holds the Globals and nothing else.
				case 165:{
					// getHead() takes the frame from arg, and env.adjoin extends env with it. The
					// extended environment is stored in the static INTERNAL.addjoinresult, which
					// every adjoin case overwrites, so its value can be relied on only between
					// this assignment and the next line.
					INTERNAL.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );			 	
					// m3726 receives the whole extended environment rather than the bare frame, so
					// it sees the new bindings layered over env.
					Result = m3726( INTERNAL.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				}
				// Frame-continuation layout: arg is the frame that an earlier stream step
				// produced, and state[0..2] hold a Compound, the Environment and the Globals, in
				// that order.
				case 164:{
					// Most single-call cases below use this layout. They differ only in which
					// helper they resume and whether state[0] is typed Compound or plain Sexp.
					Result = EvalLast( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Filters one candidate frame by a test. arg is the frame, state[0] the
				// environment and state[1] the globals. The frame is kept when the test yields
				// something other than Globals.FALSE, and dropped otherwise. Labels 103, 59 and 20
				// repeat this shape with different helpers and partner labels.
				case 163:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial3; 
					partial3 = null; 
					// adjoin extends the captured environment with the candidate frame before
					// ApplyNullaryCall runs, so the test is evaluated against that frame's
					// bindings.
					partial3 = ApplyNullaryCall( ( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[0] ).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ) , (Zenletia.Kablok.Runtime.evaluator.Globals) state[1] ); 
					// Checked first, so the singleton test below only ever sees a non-empty
					// stream. An empty test result drops the frame.
					if ( partial3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){ 
						Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						} else { 
						// A single value is compared by reference with Globals.FALSE directly, so
						// a lone value stands here as its own one-element stream.
						if (  partial3.isSingletonStream() ){ 
						   // Any non-FALSE lone value keeps the candidate: the frame in arg is
						   // returned unchanged as the whole result.
						   if (  partial3 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
							   return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  arg;
						    } else{
						       // A lone FALSE drops the frame, giving the same empty result as an
						       // empty test.
						       Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 
						    }
						} else	{
							// Several test results: each element goes to case 162 through a
							// GenericInternalFunction that carries the frame, and flatmap joins
							// what those calls return. For example, three results of which one is
							// FALSE yield the frame twice, once for each non-FALSE element.
							return partial3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 162, arg) )  ; 
					 }   }
break;					
				}
				// Per-element step of the filter in 163. state[0] is the frame given to the
				// GenericInternalFunction constructor, and arg is one test result.
				case 162:{
					// Any value other than Globals.FALSE counts as true here, including values
					// that are not booleans, and keeps the frame. FALSE maps that element to the
					// empty stream.
					if (  arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ){ 
						Result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; 
					}else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
break;					
				}
				// Frame-continuation case. state[0] is cast only to Sexp, so BindFrameValue may
				// receive an atom as well as a compound.
				case 161:{
					Result = BindFrameValue( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split layout: all four inputs, Sexp, Frame, Environment and Globals, come from
				// state[0..3], and arg is not read.
				case 160:{
					// The first branch, EvalDeferred, runs at once against the frame stored in
					// state[1].
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable7 = EvalDeferred( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					// The second branch is not called here. It is wrapped in a GenericPromise
					// holding label 159 and the same four state values, and interleave merges the
					// two streams instead of appending one after the other. Passing identical
					// state means case 159 sees exactly the expression, frame, environment and
					// globals this case saw.
					Result = maybeFlowable7 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 159 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Second half of the 160 split. Everything it needs arrived through the promise's
				// state, which is why arg is ignored.
				case 159:{
					Result = EvalSpecialCall( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case: resumes FrameIfFalseLiteral with the frame delivered in
				// arg and a Compound in state[0].
				case 158:{
					Result = FrameIfFalseLiteral( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Same layout as 158, resuming EvalSingleClause; the frame comes from arg, not
				// from state.
				case 157:{
					Result = EvalSingleClause( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Frame-continuation case with an Sexp in state[0], resuming BindFrameMarker.
				case 156:{
					Result = BindFrameMarker( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Same split as 160: EvalGuarded runs now, and EvalBinding is deferred behind a
				// promise for label 154 that carries identical state.
				case 155:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable15 = EvalGuarded( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable15 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 154 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Completes the 155 split using the four values the promise stored.
				case 154:{
					Result = EvalBinding( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 153 down to 151 are frame continuations that resume EvalSoleArgument,
				// m3850 and z13873 with the frame taken from arg.
				case 153:{
					Result = EvalSoleArgument( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 152:{
					Result = m3850( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 151:{
					Result = z13873( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 150/149: m3868 runs now, and z13869 is reached later through the
				// promise for label 149.
				case 150:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable23 = m3868( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable23 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 149 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 150 split; state[1] holds the frame, not arg.
				case 149:{
					Result = z13869( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame continuations 148 through 146 follow the 164 layout; 146 types state[0] as
				// Sexp rather than Compound.
				case 148:{
					Result = z13855( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 147:{
					Result = m3822( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 146:{
					Result = z13845( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 145/144: m3840 runs now and z13841 is deferred. Both receive the same
				// Sexp, Frame, Environment and Globals.
				case 145:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable31 = m3840( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable31 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 144 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 145 split.
				case 144:{
					Result = z13841( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming z13827.
				case 143:{
					Result = z13827( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step layout, shared with labels 124, 120, 117, 80, 76, 62 and 36. state
				// holds five slots: a Compound whose rest is taken, a second Compound, the Frame,
				// the Environment and the Globals. arg is ignored, so the frame comes from state
				// rather than from the value fed back.
				case 142:{
					// cdr drops the first element of state[0]. For example, if state[0] is the
					// list (a b c), m3730 receives (b c), along with the unchanged second
					// Compound.
					Result = m3730( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case resuming z13731.
				case 141:{
					Result = z13731( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Two-compound layout, shared with labels 122, 78 and 34. state[0] and state[1]
				// are both Compounds and the frame comes from arg, so state needs only four slots.
				case 140:{
					Result = m3810( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Four-slot layout with the frame stored in state[1] and arg unused, like the
				// deferred halves of the split pairs but reached without an interleave here.
				case 139:{
					Result = z13799( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 138 through 136 are frame continuations resuming z13763, m3788 and m3764.
				case 138:{
					Result = z13763( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 137:{
					Result = m3788( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 136:{
					Result = m3764( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 135/134: m3782 runs now, and z13783 is deferred behind a promise
				// carrying the same four values.
				case 135:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable39 = m3782( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable39 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 134 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 135 split.
				case 134:{
					Result = z13783( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 133 through 130 are frame continuations. Each reads a Compound from
				// state[0] and the frame from arg.
				case 133:{
					Result = z13769( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 132:{
					Result = m3732( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 131:{
					Result = z13757( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 130:{
					Result = z13733( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 129/128: z13751 runs now and m3752 is deferred. The promise repeats
				// the four state values so case 128 receives them unchanged.
				case 129:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable47 = z13751( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable47 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 128 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 129 split.
				case 128:{
					Result = m3752( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming m3738.
				case 127:{
					Result = m3738( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Adjoin case like 165: arg's head is the frame, and state[0] holds the Globals.
				case 126:{
					// Overwrites the static INTERNAL.addjoinresult. The value must be consumed on
					// the next line, before any other adjoin case runs.
					INTERNAL.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );			 	
					Result = z13481( INTERNAL.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				}
				// Frame-continuation case resuming m3488.
				case 125:{
					Result = m3488( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: m3594's sibling z13593 receives the rest of state[0] after its
				// first element, the second Compound, and the frame from state[2].
				case 124:{
					Result = z13593( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case resuming m3594.
				case 123:{
					Result = m3594( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Two-compound case: both Compounds come from state and the frame from arg, with
				// environment and globals in state[2] and state[3].
				case 122:{
					Result = m3712( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming z13595.
				case 121:{
					Result = z13595( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: m3676 receives the cdr of state[0] and four further values from
				// state[1..4].
				case 120:{
					Result = m3676( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case whose state[0] is an Sexp.
				case 119:{
					Result = m3688( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Four-slot case: m3684 gets the frame from state[1], and arg is not read.
				case 118:{
					Result = m3684( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// List-step case for m3596, with the same five-slot state layout as 142.
				case 117:{
					Result = m3596( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Four-slot case resuming m3664 with a stored frame.
				case 116:{
					Result = m3664( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 115 through 113 are frame continuations resuming m3628, z13653 and
				// z13629.
				case 115:{
					Result = m3628( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 114:{
					Result = z13653( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 113:{
					Result = z13629( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 112/111: z13647 runs now and m3648 is deferred through the promise
				// for label 111.
				case 112:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable55 = z13647( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable55 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 111 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 112 split.
				case 111:{
					Result = m3648( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 110 through 107 are frame continuations. Each reads a Compound from
				// state[0] and the frame from arg.
				case 110:{
					Result = m3634( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 109:{
					Result = z13597( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 108:{
					Result = m3622( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 107:{
					Result = m3598( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 106/105: m3616 runs now and z13617 is deferred behind the promise.
				case 106:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable63 = m3616( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable63 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 105 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 106 split.
				case 105:{
					Result = z13617( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming z13603.
				case 104:{
					Result = z13603( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Frame filter like 163, with z13589 as the test. An empty test result or a lone
				// FALSE drops the frame in arg, and any other lone value keeps it.
				case 103:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial71; 
					partial71 = null; 
					// The test sees the captured environment extended with the candidate frame, so
					// its bindings are visible.
					partial71 = z13589( ( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[0] ).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ) , (Zenletia.Kablok.Runtime.evaluator.Globals) state[1] ); 
					// The empty check comes before the singleton check, so the singleton branch
					// only handles non-empty results.
					if ( partial71 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){ 
						Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						} else { 
						if (  partial71.isSingletonStream() ){ 
						   if (  partial71 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
							   return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  arg;
						    } else{
						       Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 
						    }
						} else	{
							// Several results are checked one by one in case 102. Each non-FALSE
							// element contributes the frame once to the flatmapped output.
							return partial71.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 102, arg) )  ; 
					 }   }
break;					
				}
				// Per-element check for 103. state[0] is the frame the GenericInternalFunction
				// carried, and arg is one test result.
				case 102:{
					// Only a reference-equal Globals.FALSE drops the frame; every other value
					// keeps it.
					if (  arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ){ 
						Result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; 
					}else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
break;					
				}
				// Frame-continuation case with an Sexp in state[0], resuming m3586.
				case 101:{
					Result = m3586( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 100/99: z13581 runs now and m3582 is deferred with identical state.
				case 100:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable79 = z13581( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable79 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 99 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 100 split.
				case 99:{
					Result = m3582( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 98 through 96 are frame continuations; 96 types state[0] as Sexp.
				case 98:{
					Result = z13547( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 97:{
					Result = m3548( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 96:{
					Result = z13571( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 95/94: m3566 runs now and z13567 is reached through the promise for
				// label 94.
				case 95:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable87 = m3566( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable87 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 94 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 95 split.
				case 94:{
					Result = z13567( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 93 through 91 are frame continuations resuming z13553, z13517 and m3540.
				case 93:{
					Result = z13553( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 92:{
					Result = z13517( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 91:{
					Result = m3540( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 90/89: z13535 runs now, and m3536 is deferred behind a GenericPromise
				// with the same four values.
				case 90:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable95 = z13535( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable95 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 89 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 90 split.
				case 89:{
					Result = m3536( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 88 through 86 are frame continuations; the frame always comes from arg.
				case 88:{
					Result = m3522( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 87:{
					Result = z13489( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 86:{
					Result = m3512( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 85/84: z13507 runs now and m3508 is deferred.
				case 85:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable103 = z13507( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable103 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 84 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 85 split.
				case 84:{
					Result = m3508( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming m3494.
				case 83:{
					Result = m3494( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Adjoin case like 165. arg must be a list whose head is a Frame, or the cast
				// fails.
				case 82:{
					// Writes the shared static slot that m3238 then receives on the next line.
					INTERNAL.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );			 	
					Result = m3238( INTERNAL.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				}
				// Frame-continuation case resuming z13245.
				case 81:{
					Result = z13245( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: m3350 gets the rest of state[0] after its first element, plus
				// the second Compound, frame, environment and globals from state.
				case 80:{
					Result = m3350( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case resuming z13351.
				case 79:{
					Result = z13351( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Two-compound case: z13469 receives both stored Compounds and the frame from arg.
				case 78:{
					Result = z13469( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming m3352.
				case 77:{
					Result = m3352( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: z13377 receives the cdr of state[0] and the other stored values.
				case 76:{
					Result = z13377( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Four-slot case: z13445 uses the frame stored in state[1].
				case 75:{
					Result = z13445( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 74 through 72 are frame continuations resuming z13409, m3434 and m3410.
				case 74:{
					Result = z13409( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 73:{
					Result = m3434( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 72:{
					Result = m3410( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 71/70: m3428 runs now and z13429 is deferred through the promise.
				case 71:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable119 = m3428( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable119 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 70 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 71 split.
				case 70:{
					Result = z13429( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 69 through 66 are frame continuations. Each casts state[0] to Compound
				// and arg to Frame.
				case 69:{
					Result = z13415( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 68:{
					Result = m3378( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 67:{
					Result = z13403( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 66:{
					Result = z13379( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 65/64: z13397 runs now and m3398 is deferred with the same state.
				case 65:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable127 = z13397( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable127 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 64 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 65 split.
				case 64:{
					Result = m3398( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming m3384.
				case 63:{
					Result = m3384( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: z13353 receives the rest of state[0] after its first element,
				// and the frame from state[2].
				case 62:{
					Result = z13353( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case with an Sexp in state[0].
				case 61:{
					Result = z13365( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Four-slot case resuming z13361; arg is ignored.
				case 60:{
					Result = z13361( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame filter like 163, with m3346 as the test and label 58 as the per-element
				// check.
				case 59:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial135; 
					partial135 = null; 
					// The captured environment is extended with the candidate frame before the
					// test runs.
					partial135 = m3346( ( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[0] ).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ) , (Zenletia.Kablok.Runtime.evaluator.Globals) state[1] ); 
					// An empty test result drops the frame, and the singleton branch then sees
					// only non-empty streams.
					if ( partial135 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){ 
						Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						} else { 
						if (  partial135.isSingletonStream() ){ 
						   if (  partial135 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
							   return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  arg;
						    } else{
						       Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 
						    }
						} else	{
							// With several results, flatmap joins one call to case 58 per element.
							// That call yields the frame for each non-FALSE element and nothing
							// for FALSE.
							return partial135.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 58, arg) )  ; 
					 }   }
break;					
				}
				// Per-element check for 59: keeps the frame in state[0] unless arg is
				// Globals.FALSE.
				case 58:{
					if (  arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ){ 
						Result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; 
					}else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
break;					
				}
				// Frame-continuation case resuming z13343.
				case 57:{
					Result = z13343( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 56/55: m3338 runs now and z13339 is deferred behind the promise.
				case 56:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable143 = m3338( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable143 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 55 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 56 split.
				case 55:{
					Result = z13339( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 54 through 52 are frame continuations resuming m3304, z13305 and m3328.
				case 54:{
					Result = m3304( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 53:{
					Result = z13305( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 52:{
					Result = m3328( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 51/50: z13323 runs now and m3324 is deferred with identical state.
				case 51:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable151 = z13323( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable151 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 50 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 51 split.
				case 50:{
					Result = m3324( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 49 through 47 are frame continuations; 47 types state[0] as Sexp.
				case 49:{
					Result = m3310( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 48:{
					Result = m3274( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 47:{
					Result = z13297( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 46/45: m3292 runs now and z13293 is deferred.
				case 46:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable159 = m3292( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable159 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 45 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 46 split.
				case 45:{
					Result = z13293( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 44 through 42 are frame continuations resuming z13279, m3246 and z13269.
				case 44:{
					Result = z13279( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 43:{
					Result = m3246( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 42:{
					Result = z13269( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 41/40: m3264 runs now and z13265 is deferred through the promise for
				// label 40.
				case 41:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable167 = m3264( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable167 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 40 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 41 split.
				case 40:{
					Result = z13265( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming z13251.
				case 39:{
					Result = z13251( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Last of the four adjoin cases: the frame comes from the head of arg and the
				// globals from state[0].
				case 38:{
					// Overwrites the static INTERNAL.addjoinresult that 165, 126 and 82 also use;
					// m3038 reads it straight away.
					INTERNAL.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );			 	
					Result = m3038( INTERNAL.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				}
				// Frame-continuation case resuming z13041.
				case 37:{
					Result = z13041( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// List-step case: m3146 receives the cdr of state[0] and four further stored
				// values.
				case 36:{
					Result = m3146( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[4] );
					break;
				}
				// Frame-continuation case resuming z13147.
				case 35:{
					Result = z13147( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Two-compound case: m3226 receives both Compounds from state and the frame from
				// arg.
				case 34:{
					Result = m3226( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Four-slot case: z13215 uses the frame stored in state[1].
				case 33:{
					Result = z13215( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 32 through 30 are frame continuations resuming z13179, m3204 and m3180.
				case 32:{
					Result = z13179( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 31:{
					Result = m3204( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 30:{
					Result = m3180( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 29/28: m3198 runs now and z13199 is deferred with identical state.
				case 29:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable175 = m3198( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable175 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 28 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 29 split.
				case 28:{
					Result = z13199( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 27 through 24 are frame continuations. Each reads a Compound from
				// state[0] and the frame from arg.
				case 27:{
					Result = z13185( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 26:{
					Result = m3148( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 25:{
					Result = z13173( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 24:{
					Result = z13149( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 23/22: z13167 runs now and m3168 is deferred.
				case 23:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable183 = z13167( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable183 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 22 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 23 split.
				case 22:{
					Result = m3168( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Frame-continuation case resuming m3154.
				case 21:{
					Result = m3154( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Frame filter like 163, with m3142 as the test and label 19 as the per-element
				// check.
				case 20:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial191; 
					partial191 = null; 
					// The test runs against the captured environment extended with the candidate
					// frame.
					partial191 = m3142( ( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment)  state[0] ).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg ) , (Zenletia.Kablok.Runtime.evaluator.Globals) state[1] ); 
					// An empty result drops the frame before the singleton check runs.
					if ( partial191 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){ 
						Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
						} else { 
						// A lone value is compared with Globals.FALSE by reference. Anything else
						// keeps the frame, which is returned unchanged.
						if (  partial191.isSingletonStream() ){ 
						   if (  partial191 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){ 
							   return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  arg;
						    } else{
						       Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 
						    }
						} else	{
							// With several results, each one goes to case 19, and flatmap joins
							// the frames that the non-FALSE results produce.
							return partial191.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, arg) )  ; 
					 }   }
break;					
				}
				// Per-element check for 20: keeps the frame in state[0] unless arg is
				// Globals.FALSE.
				case 19:{
					if (  arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ){ 
						Result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; 
					}else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
break;					
				}
				// Frame-continuation case with an Sexp in state[0], resuming z13139.
				case 18:{
					Result = z13139( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 17/16: m3134 runs now and z13135 is deferred behind the promise.
				case 17:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable199 = m3134( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable199 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 16 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 17 split.
				case 16:{
					Result = z13135( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 15 through 13 are frame continuations resuming m3100, z13101 and m3124.
				case 15:{
					Result = m3100( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 14:{
					Result = z13101( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 13:{
					Result = m3124( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 12/11: z13119 runs now and m3120 is deferred with the same four
				// values.
				case 12:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable207 = z13119( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable207 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 11 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 12 split.
				case 11:{
					Result = m3120( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 10 through 8 are frame continuations; 8 types state[0] as Sexp.
				case 10:{
					Result = m3106( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 9:{
					Result = m3070( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 8:{
					Result = z13093( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Split pair 7/6: m3088 runs now and z13089 is deferred through the promise for
				// label 6.
				case 7:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable215 = m3088( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable215 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 6 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 7 split.
				case 6:{
					Result = z13089( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Labels 5 through 3 are frame continuations resuming z13075, m3042 and z13065.
				case 5:{
					Result = z13075( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 4:{
					Result = m3042( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				case 3:{
					Result = z13065( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
				// Last split pair, 2/1: m3060 runs now, and z13061 is reached later through the
				// promise carrying label 1.
				case 2:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable maybeFlowable223 = m3060( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					Result = maybeFlowable223 .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 1 , (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] ));
					break;
				}
				// Deferred half of the 2 split; arg is ignored.
				case 1:{
					Result = z13061( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] );
					break;
				}
				// Lowest label: a frame continuation resuming z13047 with the frame from arg.
				case 0:{
					Result = z13047( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
					break;
				}
			}
			// Reached by every case that used break. Cases that returned early skip this line, and
			// an unmatched label still has Result set to null here.
			return Result;
		}
	}
}

/*
 * Matches s-expressions taken from the environment against fixed functor shapes and turns each
 * match into a frame of bindings, or into KStream.theEmptyStream when the shape does not fit.
 * EvaluateAmb reads the FunctionRef value and tries the AmpId form before the AmpDot form; the
 * first that yields a frame is adjoined to the environment and drives the result, and if neither
 * fits it returns Compound.nil. EvaluateSucceeds reports, as Globals.TRUE or Globals.FALSE,
 * whether the TheFunction value has the AmpParamList form. The Resolve and Bind chains go down
 * nested AmpCallExplicit, AmpCall and AmpParamList forms. Each step adds bindings to the frame it
 * passes on and hands the remaining operands to GenericInternalFunction or GenericPromise
 * continuations through flatmap and interleave.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	public partial class AmbClosure:ClosureAtom
	{
		 /// <summary>
		 /// Picks a result by the shape of the FunctionRef expression, checking the AmpId form
		 /// first and the AmpDot form second. Both tests receive the same cframe, which starts as
		 /// PairFrame.nil. When neither shape fits, Compound.nil is returned rather than a stream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmb( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-double
			// getHead() takes the first element of the value bound to FunctionRef; that element is
			// the expression both tests examine.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.FunctionRef).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			// PairFrame.nil is the starting frame for both tests; it is cast to Frame because the
			// matchers take and return frames.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success means any result other than KStream.theEmptyStream, compared by reference;
			// on success the result is the frame the matcher built.
			if(( match_result = TryChoices( exp, cframe, env, globals ) ) != KStream.theEmptyStream) {
				// The AmpId path adds no bindings, so the frame adjoined here is the PairFrame.nil
				// it started with; env is reassigned to what adjoin returns, so the lookups below
				// see that environment.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_result.getHead()); 
					// Works from the inside out. crossCons(Compound.nil) turns the FunctionRef
					// value into the argument list for the function that the_sexecuting builds
					// from GetModuleSafe and the SymbolTable value. That result is turned into an
					// argument list the same way and passed to the value bound to
					// CompleteNameToDot. Both apply calls pass null as their second argument,
					// along with the shared globals.
					return env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.CompleteNameToDot ).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetModuleSafe, env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.SymbolTable )).apply(  env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.FunctionRef ).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
			}
			else if(( match_result = TryFirstAlternative( exp, cframe, env, globals ) ) != KStream.theEmptyStream) {
				// Adjoins the frame that holds Obj and Prop, the two operands of the AmpDot form,
				// and keeps the returned environment in env.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_result.getHead()); 
					// the_sexecuting is called with ExpandedItem and the FunctionRef value looked
					// up in the extended env. Its result is returned as a Sexp without any further
					// apply.
					return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ExpandedItem, env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.FunctionRef )));
			}
			else{
				// Neither form matched: the method returns Compound.nil, not
				// KStream.theEmptyStream, so the caller gets an empty list value.
				match_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// Tests for the AmpDot form. On a match, wfeFunctorCheckExpression gives back a non-null
		/// expression whose cdr holds the operands, and BindPairOperands decides the outcome; any
		/// other shape gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstAlternative( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpDot)) != null) {
				return  BindPairOperands( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly two operands. For the list (a b), Obj is bound to a and Prop to b, and
		/// the frame with both bindings is returned; one or three operands give
		/// KStream.theEmptyStream with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if(exp.Length() == 2) {
				// Each addBinding result is assigned back to cframe, so the code relies on the
				// returned frame rather than on cframe changing in place. The Prop binding below
				// is added to the frame that already holds Obj.
				cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Obj, exp.car )) );
				exp = exp.cdr;
				cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Prop, exp.car )) );
				exp = exp.cdr;
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests for the AmpId form and, on a match, passes its operands to RequireSingleOperand;
		/// EvaluateAmb tries this before TryFirstAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryChoices( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpId)) != null) {
				return  RequireSingleOperand( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one operand, because the test rejects an empty list and any
		/// list whose cdr is not Compound.nil. For (x) it returns cframe unchanged, with no binding
		/// for x; for () or (x y) it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSingleOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				 return cframe; 
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns Globals.TRUE when the head of the TheFunction value has the AmpParamList form,
		/// and Globals.FALSE otherwise. The frame built by the match is dropped, so no binding
		/// leaves this method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSucceeds( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.TheFunction).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// TrySucceedingBody fails only when the functor test fails, because the binding step
			// after that test has no failure path.
			if((match_result = TrySucceedingBody( exp, cframe, env, globals )) != KStream.theEmptyStream) {
				 return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else{
				match_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Tests for the AmpParamList form and hands its operands to BindSucceedingArgs; other
		/// shapes give KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySucceedingBody( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpParamList)) != null) {
				return  BindSucceedingArgs( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp twice, so BindSegmentFrame receives the same list both as the operand list
		/// and as the start of the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSucceedingArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindSegmentFrame( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Binds Params to a SegmentAtom built from exp and Compound.nil, covering every operand at
		/// once, and returns the frame with that binding. There is no failure path, so even an
		/// empty operand list yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}

		/// <summary>
		/// Builds the alternatives with InterleaveAlternatives and then uses flatmap to apply a
		/// continuation to each frame they produce. The continuation is a GenericInternalFunction
		/// made from this closure, the number 30, exp, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRemaining( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-union
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_result = null;
			check_result = InterleaveAlternatives( exp, cframe, env, globals );
			return check_result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,exp,env,globals) );
		}

		/// <summary>
		/// Binds TheFunction to exp in cframe and returns that frame; the cast to Flowable lets the
		/// expression be stored as a binding value. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.TheFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp )) );
			return cframe;
		}

		/// <summary>
		/// Combines two sources of frames. The first is the stream from ResolveFirstOperand, which
		/// is called right away. The second is a GenericPromise built from this closure, the number
		/// 29, exp, the saved frame, env and globals, which is handed to interleave as an object
		/// rather than as a computed stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-interleave
			// model keeps the incoming frame for the promise; cframe is not reassigned in this
			// method, so both refer to the same frame when the promise is built.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame model = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable interpreter = null;
			interpreter = ResolveFirstOperand( exp, cframe, env, globals );
			return interpreter.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this,29,exp,model,env,globals) );
		}

		/// <summary>
		/// Forwards to ResolveSequenceBody with the same arguments and adds no step of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequence( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-interleave
			return  ResolveSequenceBody( exp, cframe, env, globals );
		}

		/// <summary>
		/// Forwards to ResolveOperands with the same arguments and adds no step of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStream( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-interleave
			return  ResolveOperands( exp, cframe, env, globals );
		}

		/// <summary>
		/// Matches the AmpParamList form and binds its whole operand list under Params; any other
		/// form gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequenceBody( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpParamList)) != null) {
				return  ResolveSequenceArgs( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp as both the operand list and the segment start to BindSequenceSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequenceArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindSequenceSegment( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Works the same way as BindSegmentFrame: Params is bound to a SegmentAtom built from exp
		/// and Compound.nil, and an empty operand list still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}

		/// <summary>
		/// Matches the AmpCall form and hands its operands to BindOperandList; other forms give
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperands( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpCall)) != null) {
				return  BindOperandList( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least two operands. For (f (AmpParamList a b) c), ExplicitFunctionRef is bound
		/// to f and ResolveMarked checks the second operand and adds Params for (a b). The rest,
		/// (c), then travels to the continuation. An empty list, or a list holding only f, gives
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			bool compareResult = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!compareResult) {
				cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.ExplicitFunctionRef, exp.car )) );
				exp = exp.cdr;
			}
			else{
				return KStream.theEmptyStream;
			}
			// exp has moved past the first operand, so this test rejects a list that held only the
			// function reference and discards the binding just made.
			compareResult = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!compareResult) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_result1 = null;
				// The second operand must itself have the AmpParamList form; otherwise
				// ResolveMarked yields the empty stream and flatmap has no frame to map.
				check_result1 = ResolveMarked( exp.car, cframe, env, globals );
				// exp.cdr, the operands after the second, is carried by a GenericInternalFunction
				// built with the number 27, and flatmap applies it to each frame from
				// ResolveMarked.
				return check_result1.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,exp.cdr,env,globals) );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp as both the operand list and the segment start to BindMarkedSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkedArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindMarkedSegment( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Binds Stat, not Params, to a SegmentAtom built from exp and Compound.nil, and returns
		/// the frame. It has no failure path and accepts an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkedSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}

		/// <summary>
		/// Applies the AmpParamList test to the second operand of an AmpCall and binds that
		/// operand's own operands under Params through ResolveMarkedArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMarked( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpParamList)) != null) {
				return  ResolveMarkedArgs( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp as both the operand list and the segment start to BindMarkedSegmentValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMarkedArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindMarkedSegmentValue( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Adds Params, holding a SegmentAtom of all operands, to the frame that already carries
		/// ExplicitFunctionRef, and returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkedSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}

		/// <summary>
		/// Starts the first source used by InterleaveAlternatives. The expression must have the
		/// AmpCallExplicit form, and RequireOneOperand then examines its operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpCallExplicit)) != null) {
				return  RequireOneOperand( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the same one-operand test as RequireSingleOperand, but passes that operand on to
		/// ResolveOperandSource instead of returning the frame as it is. For (g) it resolves g; for
		/// () or (g h) it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireOneOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				 return ResolveOperandSource( exp.car, cframe, env, globals ); 
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The single operand of AmpCallExplicit must itself have the AmpCall form; its operands go
		/// on to BindFirstOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperandSource( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpCall)) != null) {
				return  BindFirstOperand( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Works like BindOperandList: ExplicitFunctionRef takes the first operand, the second must
		/// pass ResolveTail, and the rest goes to a continuation. It differs only in calling
		/// ResolveTail and in building the GenericInternalFunction with the number 26.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			bool compareResult = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!compareResult) {
				cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.ExplicitFunctionRef, exp.car )) );
				exp = exp.cdr;
			}
			else{
				return KStream.theEmptyStream;
			}
			// A list holding a function reference and nothing after it fails here, and the binding
			// just added is dropped.
			compareResult = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!compareResult) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_result1 = null;
				// ResolveTail applies the AmpParamList test to the second operand and binds that
				// operand's own operands under Params.
				check_result1 = ResolveTail( exp.car, cframe, env, globals );
				// flatmap applies the continuation, which carries exp.cdr, to each frame that
				// ResolveTail yields.
				return check_result1.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26,exp.cdr,env,globals) );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp as both the operand list and the segment start to BindTailSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindTailSegment( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Binds Stat to a SegmentAtom built from exp and Compound.nil, like BindMarkedSegment, and
		/// has no failure path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}

		/// <summary>
		/// Applies the same AmpParamList test as ResolveMarked, here to the second operand inside
		/// the AmpCallExplicit branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-local
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.AmpParamList)) != null) {
				return  ResolveTailArgs( ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ).cdr, cframe, env, globals );
			}
			else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes exp as both the operand list and the segment start to BindTailSegmentValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTailArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-single
			return  BindTailSegmentValue( exp, exp, cframe, env, globals );
		}

		/// <summary>
		/// Adds Params, holding a SegmentAtom of all operands, to the frame that carries
		/// ExplicitFunctionRef and returns it; an empty list still yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) { // ts-multi
			return  cframe = ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( (Zenletia.Kablok.Runtime.parser.sexpressions.symbols.Symbol)SymbolAtoms.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )); 
		}
	}
}

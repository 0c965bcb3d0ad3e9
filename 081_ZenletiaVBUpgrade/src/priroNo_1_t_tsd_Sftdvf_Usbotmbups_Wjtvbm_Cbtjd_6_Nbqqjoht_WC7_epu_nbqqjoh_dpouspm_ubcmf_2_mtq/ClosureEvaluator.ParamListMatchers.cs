/*
 * Pattern matchers walk parsed s-expression trees; each takes an expression, a binding frame, an
 * environment and globals and returns a stream of frames, where the empty stream means no match
 * and a returned frame means one match. Typed-node matchers use WfeHelper to check a node's
 * functor (call, dot, id, param list, default value) and pass its argument list to the next
 * matcher. For example, a call whose first argument is a dot expression over an id holding
 * ZOrderName is matched by a chain of these calls. List matchers match the head element and
 * flatmap the tail through a numbered GenericInternalFunction, while MatchIntegerArgument combines
 * its atom match with a lazily forced GenericPromise through interleave. Frames are extended by
 * binding XSymbol to a dot's left operand and by BindRef2 binding Ref, which FilterByRefTest then
 * checks by applying whatever IsRefTo is bound to.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq {
	public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Expects the argument list of a dot node with exactly two operands. The first operand is
		/// bound to XSymbol before the rest is checked, and on any later failure the extended frame
		/// is dropped because the empty stream is returned. Example: (a b) binds XSymbol to a and
		/// hands b to MatchIdExpression, while (a) and (a b c) both yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {




			        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				           // The operand is cast to Flowable so it can serve as a Binding value,
				           // and the cast needs its runtime type to be a Flowable.
				           cframe=cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (ParserSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp=exp.cdr;}
			else
				/* empty stream */
				{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			// Once the first operand is consumed, exactly one element must remain. Nil means the
			// right operand is missing, and a non-nil cdr means there are extra operands.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			;
			return MatchIdExpression (exp.car,cframe,env,globals);

		}


		/// <summary>
		/// Accepts only a node whose functor is IdType. wfeFunctorCheckExpression gives null
		/// otherwise, and its non-null result replaces exp so that its cdr, the node's argument
		/// list, goes to MatchZOrderName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null ) { return  MatchZOrderName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}





		/// <summary>
		/// Succeeds only for a one-element argument list whose element equalp
		/// ControlNameTable.ZOrderName, and then returns the frame unchanged as the single result
		/// without adding a binding. Example: (ZOrderName) matches, but () and (ZOrderName other)
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZOrderName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlNameTable.ZOrderName)) ) { return cframe;  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}





		/// <summary>
		/// Accepts a CallType node and matches its argument list with MatchCallArguments, so a
		/// non-call node yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null ) { return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}









		/// <summary>
		/// The first argument must match as a dot expression, and a call with no arguments yields
		/// the empty stream. flatmap applies the GenericInternalFunction, built from this, tag 16
		/// and the tail, env and globals, to each frame the head match yields, so the remaining
		/// arguments are handled once per such frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{
					return MatchDotExpression (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,16,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


		}






		/// <summary>
		/// Has the same head-then-tail shape as MatchCallArguments: the head must match through
		/// MatchParamListExpression and the tail travels with tag 15. An empty list gives the empty
		/// stream rather than the frame, so at least one element is needed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is a iterated sequence */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{


					return MatchParamListExpression (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,15,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}






		/// <summary>
		/// Succeeds only on a one-element list whose element equalp Globals.TRUE, returning the
		/// frame unchanged. Nil, a longer list or any other element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is an iterated wfe */




			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) ) { return cframe;  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}







		/// <summary>
		/// Accepts a ParamListType node and passes its argument list to MatchParamListArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) != null ) { return MatchParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}







		/// <summary>
		/// The head argument is matched by MatchIntegerArgument, and the tail, env and globals go
		/// with tag 14 into the flatmap. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{
					return MatchIntegerArgument (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,14,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


		}








		/// <summary>
		/// Starts IterateDefaultValues with the whole list passed twice: once as the cursor that is
		/// advanced and once as iseg, which stays fixed and is handed to any continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			return  IterateDefaultValues(exp, exp ,cframe,env,globals);

		}









		/// <summary>
		/// Matches each element in order while threading the frame through a loop. As long as every
		/// element yields exactly one frame, that frame becomes the input for the next element, so
		/// no stream chain is built. The first element that yields several frames hands the rest of
		/// the work to a flatmap continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateDefaultValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			// passresult holds the result for the current element and is read only after it is
			// assigned in the loop test.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable passresult=null;
			// iterframe carries the frame from one singleton match to the next, and cframe keeps
			// the frame given on entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iterframe=cframe;
			// If an element yields the empty stream, exp still points at that element, which is
			// non-nil, so MatchEmptyRemainder returns the empty stream and the whole sequence
			// fails.
			while (  ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							{if(( ! ( (passresult=MatchDefaultValueElement (exp.car,iterframe,env,globals))  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {
				// The cursor is advanced before the continuation is built, so tag 13 receives only
				// the elements after the current one, together with the unchanged iseg.
				exp=exp.cdr;
				// Example: for (d1 d2), where each matches as a singleton, the loop runs twice
				// with iterframe replaced each time and then ends with exp nil. A non-singleton
				// result for d1 instead returns at once with the flatmap over (d2).
				if( ! (passresult.isSingletonStream()) ) {return passresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,13,new System.Object[] {exp,iseg,env,globals})));  } else {iterframe= (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(passresult.getHead());}
			}
			else {
				/* return the empty stream */
				return MatchEmptyRemainder (exp,cframe,env,globals);
			}
			}

			// Reached only when each element matched as a singleton. exp is nil here, so
			// MatchEmptyRemainder returns cframe, the frame given on entry.
			return MatchEmptyRemainder (exp,cframe,env,globals);

		}









		/// <summary>
		/// Delegates one element of the default-value list to MatchDefaultValueExpression with the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the sequence kind */

			return  MatchDefaultValueExpression(exp, cframe ,env,globals);

		}








		/// <summary>
		/// Returns the frame when the list is exhausted and the empty stream otherwise.
		/// IterateDefaultValues relies on this both for success at the end of the list and for
		/// failure part way through it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is a iterated sequence */

			if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{


					return cframe;
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}







		/// <summary>
		/// Accepts a DefaultValueType node and passes its argument list to MatchEmptyDefaultValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefaultValueType)) != null ) { return MatchEmptyDefaultValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}








		/// <summary>
		/// A default-value node matches only when its argument list is nil, and then the frame
		/// comes back unchanged. Any argument makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyDefaultValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is an iterated wfe */




			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {


				return cframe;





			}
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}









		/// <summary>
		/// Combines two alternatives for the same argument. The first is the atom match against
		/// OneIntegerAtom, and the second is a GenericPromise tagged 12 that holds exp and the
		/// entry frame, eframe, so it starts from the same input when forced. interleave merges the
		/// atom result with the promised stream instead of trying only one of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the atom kind */

			Zenletia.Kablok.Runtime.evaluator.environments.Frame eframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable atseg=null;
			atseg=MatchOneIntegerAtom (exp,cframe,env,globals);

			/* This is the interleaved version of atoms */

			return  (atseg).interleave ((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise (this,12,new System.Object[] {exp,eframe,env,globals}))	);





		}


		/// <summary>
		/// Binds Ref to the whole argument and keeps the resulting frame only when the IsRefTo
		/// test, run with that frame adjoined to env, does not give FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the atom kind */

			return  FilterByRefTest(BindRef2(exp, cframe ,env,globals),env,globals);

		}





		/// <summary>
		/// Compares exp with ControlNameTable.OneIntegerAtom using equalp and returns the frame
		/// unchanged on a match, or the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneIntegerAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the atom kind */

			if ( ! exp.equalp(ControlNameTable.OneIntegerAtom) ){ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; };
			return  cframe;



		}














		/// <summary>
		/// Checks a match result with the IsRefTo test and returns either the empty stream, the
		/// match result itself, or a flatmapped stream when the test yields several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByRefTest(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			// An empty match passes straight through, so the test is never evaluated for a failed
			// match.
			if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			;


			Zenletia.Kablok.Runtime.evaluator.streams.Flowable clauseres=null;
			// matchresult is cast to Frame and adjoined to env so the test can see the Ref
			// binding. This needs a non-empty match result to be a Frame, as the one from BindRef2
			// is.
			clauseres = EvaluateIsRefToSendToBack(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult)),globals);
			if ( clauseres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  { clauseres=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else {
				// Several results are flatmapped with tag 11, which carries matchresult. A single
				// result is compared by reference with Globals.FALSE, and any other single value
				// keeps matchresult, so the frame holding Ref survives unless the test returns
				// that FALSE object.
				if( ! (clauseres.isSingletonStream()) ) {clauseres=clauseres.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,11,new System.Object[] {matchresult})));  } else {if (! (  clauseres == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )){clauseres=matchresult;} else  { clauseres=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};};
			};
			// clauseres ends as the empty stream, matchresult or the flatmapped stream, depending
			// on the branch taken above.
			return clauseres;


		}




		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsRefToSendToBack(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Builds the argument list (Ref VbSendToBackConstantKey) from the current binding of
			// Ref and applies whatever IsRefTo is bound to in env to it. Both names must be bound,
			// so this only works in an environment extended with a frame that BindRef2 produced.
			return env.lookupVariable(ParserSymbols.IsRefTo).apply(env.lookupVariable(ParserSymbols.Ref).crossCons((ControlNameTable.VbSendToBackConstantKey.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}








		/// <summary>
		/// Adds a Binding of Ref to exp on cframe and returns the extended frame as a one-result
		/// match, so it never fails by itself. The cast needs exp to be a Flowable at run time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRef2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			cframe=cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (ParserSymbols.Ref,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}








		/// <summary>
		/// Accepts a DotType node and passes its operands to MatchNestedDotOperands.
		/// MatchCallArguments applies this matcher to a call's first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null ) { return MatchNestedDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}







		/// <summary>
		/// Mirrors MatchDotOperands but hands the right operand to MatchNestedIdExpression. XSymbol
		/// is bound to the left operand, and exactly one more operand must follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				// The left operand is bound before the length check, so a failed check discards
				// this extended frame along with the match.
				cframe=cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (ParserSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp=exp.cdr;}
			else
				/* empty stream */
				{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
			// The same two-operand rule applies: a missing or extra right operand fails the match.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
				{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			;
			return MatchNestedIdExpression (exp.car,cframe,env,globals);

		}










		/// <summary>
		/// Accepts an IdType node and passes its argument list to MatchNestedZOrderName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null ) { return MatchNestedZOrderName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}





		/// <summary>
		/// Uses the same check as MatchZOrderName: exactly one element equalp
		/// ControlNameTable.ZOrderName returns the unchanged frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedZOrderName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlNameTable.ZOrderName)) ) { return cframe;  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}




		/// <summary>
		/// Accepts a CallType node and matches its arguments with MatchNestedCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null ) { return MatchNestedCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}







		/// <summary>
		/// The head argument goes to ParseHeadedBindings, and the tail, env and globals go with tag
		/// 10 into the flatmap. A call with no arguments yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{
					return ParseHeadedBindings (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,10,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


		}






		/// <summary>
		/// The head must match through MatchNestedParamListExpression, with the tail carried by tag
		/// 9, and an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedParamListSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is a iterated sequence */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{


					return MatchNestedParamListExpression (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,9,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}






		/// <summary>
		/// Uses the same one-element TRUE check as MatchTrueTerminator, returning the frame
		/// unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTrueTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */


			/* This is an iterated wfe */




			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) ) { return cframe;  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;





		}







		/// <summary>
		/// Accepts a ParamListType node and passes its argument list to
		/// MatchNestedParamListArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedParamListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			/* This is the wfe kind, which is a compound exp */




			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) != null ) { return MatchNestedParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);  }
			/* none of the clauses matched */
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}








		/// <summary>
		/// The head argument goes to InterleaveWithPromise, and the tail, env and globals go with
		/// tag 8 into the flatmap. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


			/* This is the sequence kind */

			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				{
					return InterleaveWithPromise (exp.car,cframe,env,globals)
							.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,8,new System.Object[] {exp.cdr,env,globals})));
				}}
			else
				/* empty stream */
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


		}







		/// <summary>
		/// Has the same shape as MatchDefaultValueSequence: the list is passed to
		/// EvaluateConjunction twice, once as the advancing cursor and once as the fixed copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			return  EvaluateConjunction(exp, exp ,cframe,env,globals);

		}












	}



}

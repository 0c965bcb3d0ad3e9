/*
 * Implements a set of pattern-matching closures that the Kablok runtime calls through `apply`,
 * with `closureid` choosing one of four rule groups. Each group checks that the argument list
 * holds exactly one expression and matches that expression against one or more zero- or
 * one-argument functor patterns, producing a stream of frames. A non-empty stream is turned into a
 * fixed result built from environment lookups and `apply` calls. Deferred alternatives and
 * per-frame work are run later through `call`, which receives an integer label plus an `object[]`
 * state array captured when the promise or internal function was created.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
	
	[System.Serializable]
	public class StreamClosure : ClosureAtom {
		/// <summary>
		/// Entry for rule group 3: yields the empty stream unless `exp` is a one-element list. For
		/// example, `(a b)` fails here because its `cdr` is not nil.
		/// </summary>
		public Flowable EvaluateOperand(Compound exp,Environment env,Globals globals)
		{
	        	// Matching starts from the empty frame, and none of the patterns below bind
	        	// variables, so any successful match returns this same empty frame.
	        	Frame args = PairFrame.nil;
	        	if((exp != Compound.nil) && (exp.cdr == Compound.nil)){
		return this.InterleaveOperand(exp.car,args,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Tries the `AmpersandString` pattern now and defers the other four patterns behind a
		/// promise, so the alternatives are only evaluated when the interleaved stream is forced.
		/// </summary>
		public Flowable InterleaveOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	Frame aux = cframe;
		Flowable result = null;
	result = this.MatchFifthFunctor(exp, cframe, env, globals);
		Flowable aux1 = result;
			StreamClosure owner = this;
		// Label 7 sends the promise to the case in `call` that tries `StringKeyword` and chains to
		// labels 6, 5 and 4; the state array must stay in the order exp, frame, env, globals that
		// `call` casts back.
		int label = 7;
		object[] state = new object[4];
	state[0] = exp;
	state[1] = aux;
	state[2] = env;
	state[3] = globals;
		// Each matcher yields either `cframe` or the empty stream, so the interleaved result holds
		// one frame for each pattern that matched.
		Flowable p0 = aux1.interleave((Forzable) new GenericPromise(owner, label, state));
		return p0;
	}
		/// <summary>
		/// The four Resolve methods only forward to a matcher; they exist so `call` can reach each
		/// pattern by name.
		/// </summary>
		public Flowable ResolveHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	return this.MatchHeadFunctor(exp, cframe, env, globals);
	}
		public Flowable ResolveTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	return this.MatchSecondFunctor(exp, cframe, env, globals);
	}
		public Flowable ResolveRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	return this.MatchThirdFunctor(exp, cframe, env, globals);
	}
		public Flowable ResolveOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	return this.MatchFourthFunctor(exp, cframe, env, globals);
	}
		/// <summary>
		/// Matches a bare `PercentString` functor. For example, given `x` whose functor is
		/// `PercentString` with an empty argument list, `cdr` is nil and `cframe` is returned.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	// `exp` is reassigned to the checker's result, and the non-null value is cast to `Compound` so
	// its `cdr` can be read as the argument list.
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.PercentString))!=null){
		return this.ReturnIfNilTail(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Accepts only a functor with no arguments; any argument makes the match fail with the
		/// empty stream. The other ReturnIfNil methods follow the same rule, except
		/// `ReturnIfNilFourthForm`.
		/// </summary>
		public Flowable ReturnIfNilTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchSecondFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.FixStringKeyword))!=null){
		return this.ReturnIfNilSecond(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilSecond(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchThirdFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandFixString))!=null){
		return this.ReturnIfNilThird(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilThird(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchFourthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.StringKeyword))!=null){
		return this.ReturnIfNilFourth(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilFourth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// This is the first of the five patterns that rule group 3 tries and the only one
		/// evaluated before the promise chain.
		/// </summary>
		public Flowable MatchFifthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandString))!=null){
		return this.ReturnIfNilFifth(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilFifth(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Ignores both parameters and always returns the constant `KnownNameAtoms.EmptyString`, no
		/// matter which pattern or frame matched.
		/// </summary>
		public Flowable ReturnDefaultFlow(Environment env,Globals globals)
		{
	return KnownNameAtoms.EmptyString;
	}
		/// <summary>
		/// Entry for rule group 2, with the same one-element-list requirement as `EvaluateOperand`.
		/// </summary>
		public Flowable EvaluateSecondForm(Compound exp,Environment env,Globals globals)
		{
	Frame args = PairFrame.nil;
	if((exp != Compound.nil) && (exp.cdr == Compound.nil)){
		return this.InterleaveSecondForm(exp.car,args,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Tries `AmpersandDate` immediately and defers `DateKeyword` through a promise with label
		/// 2, which calls `ResolveSecondOperand`.
		/// </summary>
		public Flowable InterleaveSecondForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	Frame aux = cframe;
		Flowable result = null;
	result = this.MatchSecondFormFunctor(exp, cframe, env, globals);
		Flowable aux1 = result;
			StreamClosure owner = this;
		int label = 2;
		object[] state = new object[4];
	state[0] = exp;
	state[1] = aux;
	state[2] = env;
	state[3] = globals;
		Flowable p0 = aux1.interleave((Forzable) new GenericPromise(owner, label, state));
		return p0;
	}
		public Flowable ResolveSecondOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	return this.MatchSecondHeadFunctor(exp, cframe, env, globals);
	}
		public Flowable MatchSecondHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DateKeyword))!=null){
		return this.ReturnIfNilSecondHead(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilSecondHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchSecondFormFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDate))!=null){
		return this.ReturnIfNilSecondForm(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilSecondForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Result of rule group 2: builds a call form from looked-up operators. The environment it
		/// receives is the closure's environment adjoined with the matched frame.
		/// </summary>
		public Flowable ApplyLookupChain(Environment env,Globals globals)
		{
	// The two one-element compounds are created once and cached in static fields, so later calls
	// reuse the same objects.
	if(KnownNameAtoms.ReservedCompound11 == null){
		KnownNameAtoms.ReservedCompound11 = new Compound(KnownNameAtoms.DateTimeName,Compound.nil);
	}
	if(KnownNameAtoms.ReservedCompound10 == null){
		KnownNameAtoms.ReservedCompound10 = new Compound(KnownNameAtoms.FromOADateName,Compound.nil);
	}
	// Read inside out: `IdKeyword` is applied to each cached compound, `DotKeyword` is applied to
	// that two-element list, and `FuncallKeyword` is applied to the list of the dot result and
	// `ZeroValue`.
	return env.lookupVariable(SymbolAtoms.FuncallKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound11,null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound10,null,globals).crossCons(Compound.nil)),null,globals).crossCons(KnownNameAtoms.ZeroValue.crossCons(Compound.nil)),null,globals);
	}
		/// <summary>
		/// Entry for rule group 1: there is only one pattern (`PercentDate`), so it is matched
		/// directly with no interleave or promise.
		/// </summary>
		public Flowable EvaluateThirdForm(Compound exp,Environment env,Globals globals)
		{
	Frame args = PairFrame.nil;
	if((exp != Compound.nil) && (exp.cdr == Compound.nil)){
		return this.MatchThirdFormFunctor(exp.car,args,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchThirdFormFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.PercentDate))!=null){
		return this.ReturnIfNilThirdForm(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable ReturnIfNilThirdForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp == Compound.nil)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Result of rule group 1: `PercentCall` is applied to a two-element list. The first
		/// element is `PercentId` applied to the cached `(DateTimeFromOADateName)`, and the second
		/// is `PercentParam` applied to the cached `(ZeroValue)`.
		/// </summary>
		public Flowable BuildPairedList(Environment env,Globals globals)
		{
	if(KnownNameAtoms.ReservedCompound13 == null){
		KnownNameAtoms.ReservedCompound13 = new Compound(KnownNameAtoms.DateTimeFromOADateName,Compound.nil);
	}
	if(KnownNameAtoms.ReservedCompound12 == null){
		KnownNameAtoms.ReservedCompound12 = new Compound(KnownNameAtoms.ZeroValue,Compound.nil);
	}
	return env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(KnownNameAtoms.ReservedCompound13,null,globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(KnownNameAtoms.ReservedCompound12,null,globals).crossCons(Compound.nil)),null,globals);
	}
		/// <summary>
		/// Entry for rule group 0; a single `AmpersandType` pattern is matched directly.
		/// </summary>
		public Flowable EvaluateFourthForm(Compound exp,Environment env,Globals globals)
		{
	Frame args = PairFrame.nil;
	if((exp != Compound.nil) && (exp.cdr == Compound.nil)){
		return this.MatchFourthFormFunctor(exp.car,args,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		public Flowable MatchFourthFormFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandType))!=null){
		return this.ReturnIfNilFourthForm(((Compound) exp).cdr,cframe,env,globals);
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Unlike the other argument checks, this one requires exactly one argument that is
		/// `equalp` to `AdoLongPtrName`. For example, an argument list of `(AdoLongPtrName)`
		/// passes, while an empty list or a two-element list fails.
		/// </summary>
		public Flowable ReturnIfNilFourthForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
	if((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(KnownNameAtoms.AdoLongPtrName)){
		return cframe;
	}else{
		return KStream.theEmptyStream;
	}
	}
		/// <summary>
		/// Result of rule group 0: `AmpersandLong` is applied to the empty list, and
		/// `GetDefaultValue` is applied to a one-element list holding that result.
		/// </summary>
		public Flowable ApplyEmptyList(Environment env,Globals globals)
		{
	return env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(env.lookupVariable(SymbolAtoms.AmpersandLong).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals);
	}
		/// <summary>
		/// Resumes deferred work by label. Labels 7, 6, 5, 4 and 2 are promise continuations whose
		/// state is exp, frame, env, globals. Labels 8, 3, 1 and 0 are flatmap continuations whose
		/// state holds only globals, and whose `arg` carries the frame in its head.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable aux = null;
			object[] callArgs;
			switch(label) {
				// The adjoined environment is written to the static
				// `InternalFunction.addjoinresult` and read back on the next line. `env` here is
				// the closure's inherited environment, not a parameter.
				case 8: 
					InternalFunction.addjoinresult=env.adjoin(((Frame) arg.getHead()));
					aux=this.ReturnDefaultFlow(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				// Each promise case matches one more pattern and defers the next one: 7 tries
				// `StringKeyword`, 6 tries `AmpersandFixString`, 5 tries `FixStringKeyword`, and 4
				// ends the chain with `PercentString`.
				case 7: 
					Flowable callarg53256 = this.ResolveOperand(
					(((Sexp) state[0])), 
					(((Frame) state[1])), 
					(((Environment) state[2])), 
					(((Globals) state[3]))
					);
					StreamClosure callown53256 = this;
					int calllabel53256 = 6;
					callArgs = new object[4];
					callArgs[0] = ((Sexp) state[0]);
					callArgs[1] = ((Frame) state[1]);
					callArgs[2] = ((Environment) state[2]);
					callArgs[3] = ((Globals) state[3]);
					aux=callarg53256.interleave((Forzable) new GenericPromise(callown53256, calllabel53256, callArgs));
					break;
				case 6: 
					Flowable callarg53257 = this.ResolveRest(
					(((Sexp) state[0])), 
					(((Frame) state[1])), 
					(((Environment) state[2])), 
					(((Globals) state[3]))
					);
					StreamClosure callown53257 = this;
					int calllabel53257 = 5;
					callArgs = new object[4];
					callArgs[0] = ((Sexp) state[0]);
					callArgs[1] = ((Frame) state[1]);
					callArgs[2] = ((Environment) state[2]);
					callArgs[3] = ((Globals) state[3]);
					aux=callarg53257.interleave((Forzable) new GenericPromise(callown53257, calllabel53257, callArgs));
					break;
				case 5: 
					Flowable callarg53258 = this.ResolveTail(
					(((Sexp) state[0])), 
					(((Frame) state[1])), 
					(((Environment) state[2])), 
					(((Globals) state[3]))
					);
					StreamClosure callown53258 = this;
					int calllabel53258 = 4;
					callArgs = new object[4];
					callArgs[0] = ((Sexp) state[0]);
					callArgs[1] = ((Frame) state[1]);
					callArgs[2] = ((Environment) state[2]);
					callArgs[3] = ((Globals) state[3]);
					aux=callarg53258.interleave((Forzable) new GenericPromise(callown53258, calllabel53258, callArgs));
					break;
				// This is the last alternative, so it returns its match stream directly without
				// creating another promise.
				case 4: 
					aux=this.ResolveHead(
					(((Sexp) state[0])), 
					(((Frame) state[1])), 
					(((Environment) state[2])), 
					(((Globals) state[3]))
					);
					break;
				case 3: 
					InternalFunction.addjoinresult=env.adjoin(((Frame) arg.getHead()));
					aux=this.ApplyLookupChain(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				// This is the only deferred alternative for rule group 2, and it returns the
				// `DateKeyword` match directly.
				case 2: 
					aux=this.ResolveSecondOperand(
					(((Sexp) state[0])), 
					(((Frame) state[1])), 
					(((Environment) state[2])), 
					(((Globals) state[3]))
					);
					break;
				case 1: 
					InternalFunction.addjoinresult=env.adjoin(((Frame) arg.getHead()));
					aux=this.BuildPairedList(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 0: 
					InternalFunction.addjoinresult=env.adjoin(((Frame) arg.getHead()));
					aux=this.ApplyEmptyList(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
			}
			return aux;
		}
		/// <summary>
		/// Selects which rule group `apply` runs. Values 0 to 3 have cases; any other value leaves
		/// `tmp54234` null, so no branch below assigns `aux`.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The `globals` argument is not stored; only the id is kept, and the environment goes to
		/// the base class.
		/// </summary>
		public StreamClosure(int cid,Environment env,Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the selected group's matcher. The caller's `exp` decides the mode: `Callxoperator`
		/// maps the result over every matching frame, any other `SymbolAtom` acts as the value
		/// returned when nothing matches, and any other non-symbol throws when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable aux = null;
			
			Flowable tmp54234 = null;
			switch(closureid) {
				case 3: 
					tmp54234=this.EvaluateOperand(args, this.env, globals);
					if (tmp54234!=KStream.theEmptyStream) {
						// In the ordinary mode only the first frame of the match stream
						// (`getHead`) is used, so later alternatives are never forced.
						if (exp!=SymbolAtoms.Callxoperator) {
							aux=this.ReturnDefaultFlow(this.env.adjoin((Frame) tmp54234.getHead()), globals);
						} else {
							// In `Callxoperator` mode, `flatmap` runs the result builder once per
							// matching frame through `call` label 8; the other groups use labels
							// 3, 1 and 0. Only `globals` is captured, because the frame arrives as
							// the mapped element.
							Flowable self54234 = tmp54234;
							StreamClosure owner54234 = this;
							int label54234 = 8;
							object[] free54234 = new object[1];
							free54234[0] = globals;
							aux=self54234.flatmap(new GenericInternalFunction(owner54234, label54234, free54234));
						}
					}
					break;
				case 2: 
					tmp54234=this.EvaluateSecondForm(args, this.env, globals);
					if (tmp54234!=KStream.theEmptyStream) {
						if (exp!=SymbolAtoms.Callxoperator) {
							aux=this.ApplyLookupChain(this.env.adjoin((Frame) tmp54234.getHead()), globals);
						} else {
							Flowable self54235 = tmp54234;
							StreamClosure owner54235 = this;
							int label54235 = 3;
							object[] free54235 = new object[1];
							free54235[0] = globals;
							aux=self54235.flatmap(new GenericInternalFunction(owner54235, label54235, free54235));
						}
					}
					break;
				case 1: 
					tmp54234=this.EvaluateThirdForm(args, this.env, globals);
					if (tmp54234!=KStream.theEmptyStream) {
						if (exp!=SymbolAtoms.Callxoperator) {
							aux=this.BuildPairedList(this.env.adjoin((Frame) tmp54234.getHead()), globals);
						} else {
							Flowable self54236 = tmp54234;
							StreamClosure owner54236 = this;
							int label54236 = 1;
							object[] free54236 = new object[1];
							free54236[0] = globals;
							aux=self54236.flatmap(new GenericInternalFunction(owner54236, label54236, free54236));
						}
					}
					break;
				case 0: 
					tmp54234=this.EvaluateFourthForm(args, this.env, globals);
					if (tmp54234!=KStream.theEmptyStream) {
						if (exp!=SymbolAtoms.Callxoperator) {
							aux=this.ApplyEmptyList(this.env.adjoin((Frame) tmp54234.getHead()), globals);
						} else {
							Flowable self54237 = tmp54234;
							StreamClosure owner54237 = this;
							int label54237 = 0;
							object[] free54237 = new object[1];
							free54237[0] = globals;
							aux=self54237.flatmap(new GenericInternalFunction(owner54237, label54237, free54237));
						}
					}
					break;
			}
			// This runs after the switch for all four groups. An empty match returns the empty
			// stream in `Callxoperator` mode and otherwise falls back to `exp`.
			if (tmp54234==KStream.theEmptyStream) {
				if (exp==SymbolAtoms.Callxoperator) {
					aux=KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						aux=exp;
					} else {
						// Reached when nothing matched and `exp` is neither `Callxoperator` nor a
						// `SymbolAtom`.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return aux;
		}
		/// <summary>
		/// The copy keeps `closureid`, so it runs the same rule group, but binds to the given
		/// environment; passing null for `globals` has no effect because the constructor ignores
		/// that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamClosure(this.closureid, env, null);
		}
	}
}

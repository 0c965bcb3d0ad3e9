/*
 * Rewrites one source expression into a call form, using one of four rewrite rules chosen by
 * closureid. apply checks that exactly one argument was passed and binds it as Expression in a
 * fresh frame. It then adjoins that frame to the captured environment and passes control to the
 * rule's Resolve method. Each Resolve method tries a fixed, ordered list of parameter-list shapes.
 * The first shape that yields a frame wins, its first frame is adjoined, and the output is built
 * by applying functions looked up by SymbolCatalog name. Deferred and branching matches come back
 * through call, which maps the numeric labels stored in GenericPromise and GenericInternalFunction
 * objects to the methods that continue them.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.SpecialForms
{
    /// <summary>
    /// Instances carry only closureid and the environment given to the base constructor. getcopy
    /// relies on this to rebuild an equivalent closure over another environment.
    /// </summary>
    [System.Serializable]
	public class AmbClosure3:ClosureAtom
	{
		/// <summary>
		/// Selects the rewrite rule in apply: 3, 2, 1 and 0 each pick one Bind/Resolve pair. Any
		/// other value matches no case, so finalfp and result both stay null and apply returns null
		/// without reaching the fallback.
		/// </summary>
		public int closureid=0;
		
		
		/// <summary>
		/// The globals argument is not stored. Only cid and the environment passed to the base
		/// class are kept, which is why getcopy can pass null for it.
		/// </summary>
		public AmbClosure3(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid= cid;
		}
		
		/// <summary>
		/// Builds a closure with the same rule over a different environment. The rule travels only
		/// through closureid, so the copy differs only in which names its lookups resolve against.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure3(this.closureid, env, null);
		}

	    /// <summary>
	    /// Continuation entry for the lazy streams built below. A GenericPromise or
	    /// GenericInternalFunction created with this closure, a label and a state array comes back
	    /// here with that label. Promise labels (18, 15, 11, 4) read every argument, including the
	    /// starting frame, from state. Function labels take the frame from arg, one frame produced
	    /// by the stream being flatmapped, and the rest from state. The casts are positional, so
	    /// each state array must keep the layout built at its creation site. An unknown label
	    /// returns null.
	    /// </summary>
	    public override Flowable call(int label, object[] state, Sexp arg ){
	        Flowable result = null;
    	    switch(label)
    	    {
			// Deferred half of InterleaveFormMatches: the same expression is retried as an AmpCall
			// form for rule 3, starting from the saved frame.
			case 18:{
					result= MatchFormSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Reached once per frame produced by MatchFormHead for the call's second operand.
			// state[0] is the list of operands after that one, and the loop starts over it.
			case 17:{
					result= MatchSequenceFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			// Resumes MatchSequenceLoop after one element produced several frames. state[0] is the
			// list already advanced past that element, and state[1] is the iseg value passed
			// along.
			case 16:{
					result= MatchSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Deferred half of InterleaveFormMatchesAlt: rule 2 retries the expression as an
			// AmpCall whose second operand is a five-operand parameter list.
			case 15:{
					result= MatchFormSequenceAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Rule 2 counterpart of label 17: continues over the operands that follow the matched
			// five-operand list.
			case 14:{
					result= MatchSequenceFromAlt((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			// Rule 2 counterpart of label 16: resumes MatchSequenceLoopAlt for each frame of a
			// branching element.
			case 13:{
					result= MatchSequenceLoopAlt((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes DefaultsLoop, which checks the trailing operands of rule 1's defaults shape,
			// once per frame of a branching element.
			case 12:{
					result= DefaultsLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Deferred half of InterleaveFormsB: rule 1 retries the expression as an AmpCall form
			// through DispatchFormSequence.
			case 11:{
					result= DispatchFormSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Continues after MatchFormHeadD matched the call's second operand, walking the
			// operands that follow it.
			case 10:{
					result= SequenceFromHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			// Resumes SequenceLoop over the remaining trailing call operands.
			case 9:{
					result= SequenceLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes MatchFormSequenceLoop, which checks default-value operands inside the
			// AmpCall parameter list of rule 1.
			case 8:{
					result= MatchFormSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes MatchFormPairLoop, which checks default-value operands of rule 1's direct
			// parameter-list shape.
			case 7:{
					result= MatchFormPairLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes ArgDefaultsLoop from rule 0's Arg shape.
			case 6:{
					result= ArgDefaultsLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes NumDefaultsLoop from rule 0's Num shape.
			case 5:{
					result= NumDefaultsLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Deferred half of InterleaveAlternatives: rule 0 retries the expression as an AmpCall
			// form.
			case 4:{
					result= MatchAlternativeForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Continues after MatchAlternativeHead matched the call's second operand, walking the
			// remaining operands.
			case 3:{
					result= MatchAlternativeLoop((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			// Resumes MatchAlternativeLoopBody over the remaining trailing call operands.
			case 2:{
					result= MatchAlternativeLoopBody((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes AlternativePairLoop, which checks default-value operands inside the AmpCall
			// parameter list of rule 0.
			case 1:{
					result= AlternativePairLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			// Resumes AlternativeStartLoop, which checks default-value operands of rule 0's direct
			// parameter-list shape.
			case 0:{
					result= AlternativeStartLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
    	    }
    	    // Stays null when the label matched none of the cases above.
    	    return result;
      }
		
		
		/// <summary>
		/// Applies the closure to args. Each case checks arity first and, only when a frame comes
		/// back, resolves with that frame adjoined to the captured env. For example, args (x) binds
		/// Expression=x and resolves, while () or (x y) yields theEmptyStream and skips resolution.
		/// exp is consulted only on that failure path below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable finalfp = null;
						
			// Rule numbers are handled from 3 down to 0. Each case pairs one BindSingleArgument
			// variant with the Resolve method of the same rule.
			switch(this.closureid)
			{
				
				case 3:
					finalfp = BindSingleArgument(args, env, globals);
					// Failure is signalled by reference identity with the shared theEmptyStream
					// instance, so any other Flowable returned here is treated as the bound frame.
					if(!System.Object.ReferenceEquals(finalfp, KStream.theEmptyStream))
					{
						// The head of finalfp is adjoined as a new frame on the captured env, so
						// that the Resolve method can look up Expression.
						result = ResolveSingleArgument(env.adjoin((Frame)(object)finalfp.getHead()), globals);
					}
					break;
				// Rule 2 produces the call form built around VbFv.
				case 2:
					finalfp = BindSingleArgumentAlt(args, env, globals);
					if(!System.Object.ReferenceEquals(finalfp, KStream.theEmptyStream))
					{
						result = ResolveFormAlt(env.adjoin((Frame)(object)finalfp.getHead()), globals);
					}
					break;
				// Rule 1 produces the percent-format call forms.
				case 1:
					finalfp = BindSingleArgumentThird(args, env, globals);
					if(!System.Object.ReferenceEquals(finalfp, KStream.theEmptyStream))
					{
						result = ResolveSingleArgumentB(env.adjoin((Frame)(object)finalfp.getHead()), globals);
					}
					break;
				// Rule 0 produces the number-format call forms.
				case 0:
					finalfp = BindSingleArgumentFourth(args, env, globals);
					if(!System.Object.ReferenceEquals(finalfp, KStream.theEmptyStream))
					{
						result = ResolveAlternatives(env.adjoin((Frame)(object)finalfp.getHead()), globals);
					}
					break;
			}
			
			// Reached only on the arity failure path. When closureid matched no case, finalfp is
			// null and this block is skipped.
			if(System.Object.ReferenceEquals(finalfp, KStream.theEmptyStream))
			{
				// An exp that is the very CallXOperator instance, compared by reference, gives
				// theEmptyStream as the result.
				if(System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					// Any other symbol is returned unchanged.
					result = exp;
				}
				else
				{
					// A non-symbol exp with the wrong arity is rejected, and the exception carries
					// exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		#region .: Internal Functions :.
		
		/// <summary>
		/// Rule 3's arity check. The condition holds only when exp is a non-nil list whose cdr is
		/// nil, meaning exactly one element. Example: (a) gives a frame built on PairFrame.nil with
		/// Expression=a. nil or (a b) returns theEmptyStream, which apply treats as arity failure.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
   		{
   			
   			Frame cframef = PairFrame.nil;

   			if(!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)))
   			{
   				
   				// The as-cast gives null when the element is not a Flowable, and that null is what
   				// gets bound.
   				cframef = cframef.addBinding(
   					new Binding(
   						SymbolCatalog.Expression,
   						exp.car as Flowable));
   				
   			}else{
   				return KStream.theEmptyStream;
   			}
   			
   			return cframef;
   		}
		
		/// <summary>
		/// Forwards to the body method, which holds rule 3's ordered shape checks.
		/// </summary>
		public Flowable ResolveSingleArgument(Environment env, Globals globals) {
			return ResolveSingleArgumentBody(env, globals);
		}
		

		/// <summary>
		/// Rule 3 tries the bound Expression against three shapes in order. The first is a
		/// three-operand parameter list, directly or inside an AmpCall. The second is a
		/// four-operand parameter list. The last accepts anything and yields nil. Only the first
		/// frame of the winning stream is used.
		/// </summary>
		public Flowable ResolveSingleArgumentBody(Environment env, Globals globals) {
			// Expression is read back from the frame that apply adjoined, and getHead takes its
			// value.
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable match = null;
			// Every shape starts from this empty frame, so bindings from a failed shape never
			// reach the next one.
			Frame matchFrame = PairFrame.nil;
			if (!System.Object.ReferenceEquals((match =  InterleaveFormMatches(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				
				// Adjoining the winning frame lets lookupVariable find AppName, Section and Key in
				// the builder below.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// The call is applied through the executor that MUtils.the_sexecuting returns for
				// ScMethodCall and Helpers. Its argument list is InteractionHelperName,
				// GetSettingRegistryKey and three ForceType applications. Each of those receives
				// the value of applying AmpString to nil, followed by one bound operand. Example:
				// (AmpParamList a s k) gives ForceType applications over a, then s, then k.
				return MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(CachedLists.InteractionHelperName.crossCons(CachedLists.GetSettingRegistryKey.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AppName).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Section).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match =  MatchFourPartForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				
				// The four-operand shape adds DefaultKeyword.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// The call matches the three-operand branch except for a fourth ForceType operand
				// built from DefaultKeyword, placed last.
				return MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(CachedLists.InteractionHelperName.crossCons(CachedLists.GetSettingRegistryKey.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AppName).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Section).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
						.apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.DefaultKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = YieldExprFrame(expression, PairFrame.nil, env, globals)),
					KStream.theEmptyStream)) {
				// YieldExprFrame hands back the frame it is given. Whether or not that frame
				// equals theEmptyStream, this branch and the else below both return Compound.nil,
				// so an expression matching no shape yields nil.
				return Compound.nil;
			} else {
				match = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Catch-all matcher that accepts any expression and returns the given frame unchanged.
		/// </summary>
		public Flowable YieldExprFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Passes only an AmpParamList form; a null result from wfeFunctorCheckExpression means no
		/// match. The cdr of the checked compound is the operand list given to BindFourPartForm.
		/// </summary>
		public Flowable MatchFourPartForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFourPartForm(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Requires exactly four operands, bound in order to AppName, Section, Key and
		/// DefaultKeyword. Example: (a s k d) gives AppName=a through DefaultKeyword=d, while three
		/// or five operands return theEmptyStream. The code keeps the value that each addBinding
		/// returns.
		/// </summary>
		public Flowable BindFourPartForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 4) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.AppName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Section, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Key, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.DefaultKeyword, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds rule 3's first-branch stream. Frames from matching exp directly as a
		/// three-operand parameter list are combined by interleave with a GenericPromise under
		/// label 18. That promise retries the expression as an AmpCall shape when call evaluates
		/// it. temp keeps the starting frame for the promise.
		/// </summary>
		public Flowable InterleaveFormMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame temp = cframe;
			
			Flowable _cframe = MatchFormHeadFirst(exp,
						cframe, env, globals);

				return _cframe.interleave(new GenericPromise(this,18,new object[]{exp, temp, env, globals}));
		}
		
		/// <summary>
		/// Forwards to the body method that matches the AmpCall shape for rule 3.
		/// </summary>
		public Flowable MatchFormSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFormSequenceBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only an AmpCall form and hands its operand list to MatchFormRest. Any other form
		/// gives theEmptyStream.
		/// </summary>
		public Flowable MatchFormSequenceBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)), null)) {
				return MatchFormRest(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Skips the call's first operand and matches the second as a three-operand parameter list.
		/// Each frame that match produces continues through label 17 over the operands after it.
		/// Example: (AmpCall f (AmpParamList a s k) x y) binds AppName=a, Section=s and Key=k, then
		/// walks (x y). A call with fewer than two operands returns theEmptyStream.
		/// </summary>
		public Flowable MatchFormRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				
				var endFlowable = MatchFormHead(exp.car, cframe, env, globals);
				
				// flatmap applies the label-17 continuation to every frame of endFlowable, and
				// state keeps the tail after the second operand.
				return endFlowable.flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
		}
		
		/// <summary>
		/// Starts the loop with iseg equal to the list being walked.
		/// </summary>
		public Flowable MatchSequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSequenceLoop(exp, exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Walks exp one element at a time, threading the frame. An element that yields
		/// theEmptyStream ends the walk through FinishSequence, which then sees a non-nil exp and
		/// fails. A singleton result becomes the frame for the next element. A result with several
		/// frames passes the rest of the list to label 16 through flatmap, so each frame continues
		/// on its own.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				if (!System.Object.ReferenceEquals((temp = YieldFrameAgain(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A singleton needs no branching, so its head replaces tframe and the loop
					// carries on without building a continuation.
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();

					} else {

						// exp has already been advanced here, so the continuation resumes at the
						// next element, not at the one just matched.
						return temp.flatmap(new GenericInternalFunction(this, 16, new object[]{exp, iseg, env, globals}));

					}
				} else {
					// exp is still non-nil at this point, so FinishSequence returns
					// theEmptyStream.
					return FinishSequence(exp, cframe, env, globals);
				}
			}
			// After the loop exp is nil, so FinishSequence returns the frame this method was
			// called with. Because YieldFrameAgain returns its frame unchanged, the walk adds no
			// bindings.
			return FinishSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element matcher for trailing call operands. It accepts any element and returns the frame
		/// unchanged, so the loop requires only a list that ends in nil.
		/// </summary>
		public Flowable YieldFrameAgain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		

		/// <summary>
		/// Succeeds with cframe only when the whole list was consumed; otherwise returns
		/// theEmptyStream.
		/// </summary>
		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the call's second operand for rule 3, using the same three-operand
		/// parameter-list shape as the direct path.
		/// </summary>
		public Flowable MatchFormHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindThreePartForm(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Requires exactly three operands, bound in order to AppName, Section and Key, for example
		/// (a s k). A four-operand list returns theEmptyStream here, so it can only match through
		/// MatchFourPartForm.
		/// </summary>
		public Flowable BindThreePartForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.AppName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Section, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Key, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Direct-path matcher for rule 3: exp itself must be the AmpParamList form.
		/// </summary>
		public Flowable MatchFormHeadFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindThreePartFormAlt(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Same three-operand binding as BindThreePartForm, reached from MatchFormHeadFirst on the
		/// direct path.
		/// </summary>
		public Flowable BindThreePartFormAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.AppName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Section, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Key, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Rule 2's arity check: one element gives a frame with Expression bound, and nil or two or
		/// more elements give theEmptyStream.
		/// </summary>
		public Flowable BindSingleArgumentAlt(Compound exp, Environment env, Globals globals) {
			Frame cframef = PairFrame.nil;
			
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil))) {
				cframef = cframef.addBinding(new Binding(SymbolCatalog.Expression, exp.car as Flowable));
			} else {
				return KStream.theEmptyStream;
			}
			return cframef;
		}

		/// <summary>
		/// Forwards to the body method that holds rule 2's ordered shape checks.
		/// </summary>
		public Flowable ResolveFormAlt(Environment env, Globals globals) {
			return ResolveFormBody(env, globals);
		}

		/// <summary>
		/// Rule 2 tries a five-operand parameter list first, directly or inside an AmpCall, then
		/// exactly four operands, then exactly three. Each success builds a FuncallKeyword
		/// application whose callee comes from the identifier for VbFv. Rate, Nper and Pmt are each
		/// wrapped by ForceType with the value of AmpDouble. Pv goes through ConvertToDoubleOrZero
		/// and Due through ConvertDueToDueDate, and the shorter shapes leave out those trailing
		/// operands.
		/// </summary>
		public Flowable ResolveFormBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable match = null;
			Frame matchFrame = PairFrame.nil;
			if (!System.Object.ReferenceEquals((match =  InterleaveFormMatchesAlt(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The winning frame binds Rate, Nper, Pmt, Pv and Due for the lookups below.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// CompoundSlot33, a one-element list holding VbFv, is built on first use and
				// reused by all three branches. IdKeyword applied to it gives the callee, which
				// leads the argument list.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword)
								.apply(CachedLists.CompoundSlot33 ?? (CachedLists.CompoundSlot33 = new Compound(CachedLists.VbFv, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rate).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Nper).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmt).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Pv).crossCons(Compound.nil), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ConvertDueToDueDate).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(Compound.nil), null, globals)
								.crossCons(Compound.nil)))))), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchFourArgForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The four-operand frame binds Rate, Nper, Pmt and Pv, without Due.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Example: (AmpParamList r n p v) gives the callee followed by three ForceType
				// operands and ConvertToDoubleOrZero applied to v.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword)
								.apply(CachedLists.CompoundSlot33 ?? (CachedLists.CompoundSlot33 = new Compound(CachedLists.VbFv, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rate).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Nper).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmt).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ConvertToDoubleOrZero).apply(env.lookupVariable(SymbolCatalog.Pv).crossCons(Compound.nil), null, globals)
								.crossCons(Compound.nil))))), null, globals);

			} else if (!System.Object.ReferenceEquals((match = MatchThreeArgForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The three-operand frame binds Rate, Nper and Pmt only.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Example: (AmpParamList r n p) gives the callee followed by the three
				// ForceType-wrapped operands, with no Pv or Due.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword)
								.apply(CachedLists.CompoundSlot33 ?? (CachedLists.CompoundSlot33 = new Compound(CachedLists.VbFv, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rate).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Nper).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmt).crossCons(Compound.nil)), null, globals)
								.crossCons(Compound.nil)))), null, globals);
				

			} else if (!System.Object.ReferenceEquals((match = YieldFrameAlt(expression, PairFrame.nil, env, globals)),
					KStream.theEmptyStream)) {
				// A list of any other length, or a non-parameter-list expression, reaches this
				// point or the else below, and both return Compound.nil.
				return Compound.nil;
			} else {
				match = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Catch-all for rule 2; it returns the frame it is given.
		/// </summary>
		public Flowable YieldFrameAlt(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindThreeArgs.
		/// </summary>
		public Flowable MatchThreeArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindThreeArgs(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Exactly three operands bound to Rate, Nper and Pmt in order; for example (r n p). Two or
		/// four operands give theEmptyStream.
		/// </summary>
		public Flowable BindThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Rate, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Nper, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pmt, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindFourArgs.
		/// </summary>
		public Flowable MatchFourArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFourArgs(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Exactly four operands bound to Rate, Nper, Pmt and Pv in order. A five-operand list
		/// fails here and can only match the first branch.
		/// </summary>
		public Flowable BindFourArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 4) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Rate, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Nper, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pmt, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pv, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Builds rule 2's first-branch stream: a direct five-operand match combined by interleave
		/// with a label-15 promise that retries exp as an AmpCall.
		/// </summary>
		public Flowable InterleaveFormMatchesAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame temp = cframe;
			
			Flowable _cframe = MatchFormHeadC(exp,
						cframe, env, globals);

				return _cframe.interleave(new GenericPromise(this,15,new object[]{exp, temp, env, globals}));
		}
		
		/// <summary>
		/// Forwards to the body method that matches rule 2's AmpCall shape.
		/// </summary>
		public Flowable MatchFormSequenceAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFormSequenceAltBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only an AmpCall form and hands its operands to MatchFormRestAlt.
		/// </summary>
		public Flowable MatchFormSequenceAltBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)), null)) {
				return MatchFormRestAlt(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the call's first operand and requires the second to be a five-operand parameter
		/// list. Example: (AmpCall f (AmpParamList r n p v d)) binds all five names. Each frame
		/// then walks the remaining operands through label 14. Fewer than two operands returns
		/// theEmptyStream.
		/// </summary>
		public Flowable MatchFormRestAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				
				var endFlowable = MatchFormHeadB(exp.car, cframe, env, globals);
				
				return endFlowable.flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
		}
		
		/// <summary>
		/// Starts MatchSequenceLoopAlt with iseg equal to the list being walked.
		/// </summary>
		public Flowable MatchSequenceFromAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSequenceLoopAlt(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSequenceLoop: empty stream fails, a singleton is threaded, and several
		/// frames continue through label 13. Because YieldFrameB returns its frame unchanged, any
		/// trailing operands are accepted.
		/// </summary>
		public Flowable MatchSequenceLoopAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				if (!System.Object.ReferenceEquals((temp = YieldFrameB(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishSequenceAlt(exp, cframe, env, globals);
				}
			}
			return FinishSequenceAlt(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Accepts any trailing operand and leaves the frame unchanged.
		/// </summary>
		public Flowable YieldFrameB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when the list was fully consumed.
		/// </summary>
		public Flowable FinishSequenceAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches rule 2's AmpCall second operand, which must be an AmpParamList form.
		/// </summary>
		public Flowable MatchFormHeadB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFiveArgs(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Exactly five operands bound to Rate, Nper, Pmt, Pv and Due in order. Example: (r n p v
		/// d) gives Due=d, and four or six operands give theEmptyStream.
		/// </summary>
		public Flowable BindFiveArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 5) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Rate, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Nper, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pmt, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pv, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Due, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Direct-path matcher for rule 2's five-operand shape.
		/// </summary>
		public Flowable MatchFormHeadC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFiveArgsAlt(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Same five-operand binding as BindFiveArgs, used on the direct path.
		/// </summary>
		public Flowable BindFiveArgsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 5) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Rate, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Nper, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pmt, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Pv, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Due, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Rule 1's arity check, with the same one-element condition as the other
		/// BindSingleArgument variants.
		/// </summary>
		public Flowable BindSingleArgumentThird(Compound exp, Environment env, Globals globals) {
			Frame cframef = PairFrame.nil;
			
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil))) {
				cframef = cframef.addBinding(new Binding(SymbolCatalog.Expression, exp.car as Flowable));
			} else {
				return KStream.theEmptyStream;
			}
			return cframef;
		}
		
		/// <summary>
		/// Forwards to the body method that holds rule 1's ordered shape checks.
		/// </summary>
		public Flowable ResolveSingleArgumentB(Environment env, Globals globals) {
			return ResolveSingleArgumentBBody(env, globals);
		}

		/// <summary>
		/// Rule 1 tries four parameter-list shapes in order, and the order decides which shape
		/// claims a given list. The first is Expression plus a Fixnum Number plus empty
		/// default-value forms, directly or inside an AmpCall. The second is Expression plus only
		/// empty default-value forms, and the third is Expression plus Decimals plus any rest. The
		/// last takes the whole list as a segment, so it accepts any parameter list. Example: (x 2)
		/// takes the first branch, (x) the second, and (x y) with a non-Fixnum y the third.
		/// </summary>
		public Flowable ResolveSingleArgumentBBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable match = null;
			Frame matchFrame = PairFrame.nil;
			if (!System.Object.ReferenceEquals((match =  InterleaveFormsB(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// Adjoining the winning frame lets the builder read the Expression and Number
				// bound from the parameter list.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Builds CallKeyword over two operands. The first is DotKeyword over
				// ForceType(AmpDouble value, Expression) and the identifier for ToStringName. The
				// second is StringAppend applied to PercentFormat and NumberToString of Number.
				// Example: (x 2) passes NumberToString the bound 2.
				return env.lookupVariable(SymbolCatalog.CallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
								.apply(env.lookupVariable(SymbolCatalog.ForceType)
								.apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(CachedLists.ToStringName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(CachedLists.PercentFormat.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.Number).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(Compound.nil)), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchDefaultsForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The defaults shape binds only Expression, since its trailing operands must be
				// empty AmpDefaultValue forms.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Same DotKeyword operand as the first branch, but the second CallKeyword operand
				// is PercentFormat itself, not a StringAppend result.
				return env.lookupVariable(SymbolCatalog.CallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
								.apply(env.lookupVariable(SymbolCatalog.ForceType)
								.apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(CachedLists.ToStringName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(CachedLists.PercentFormat.crossCons(Compound.nil)), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchOptionsForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The options shape binds Expression, Decimals and an Options segment of the
				// remaining operands.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// FuncallKeyword is applied to the identifier for VbFormatPercent, then ForceType
				// of Expression with the AmpDouble value, then ForceType of Decimals with the
				// AmpLong value. The ForceTypes result over the TypeDot of VbaName and
				// VbTriStateName with Options is appended with crossAppend instead of consed. Each
				// CompoundSlot list is built once and cached.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot35 ?? (CachedLists.CompoundSlot35 = new Compound(CachedLists.VbFormatPercent, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Decimals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceTypes)
								.apply(env.lookupVariable(SymbolCatalog.TypeDot)
								.apply(env.lookupVariable(SymbolCatalog.AmpId).apply(CachedLists.CompoundSlot42 ?? (CachedLists.CompoundSlot42 = new Compound(CachedLists.VbaName, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(CachedLists.CompoundSlot34 ?? (CachedLists.CompoundSlot34 = new Compound(CachedLists.VbTriStateName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.Options).crossCons(Compound.nil)), null, globals)
								.crossAppend(Compound.nil)))), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchSegmentForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The segment shape binds Args to every operand of the parameter list.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// The list returned by ArrowRes over Args is appended after the VbFormatPercent
				// identifier, so its elements become the call's remaining operands.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot35 ?? (CachedLists.CompoundSlot35 = new Compound(CachedLists.VbFormatPercent, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
				
			} else {
				// Only a non-parameter-list expression reaches here, because MatchSegmentForm
				// accepts every AmpParamList form.
				match = PairFrame.nil;
				
				return Compound.nil;
			}
		}

		/// <summary>
		/// Last-resort matcher for rule 1: any AmpParamList form passes, whatever its length.
		/// </summary>
		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindSegmentFrom(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts BindSegmentArgs with the operand list itself.
		/// </summary>
		public Flowable BindSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentArgs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Args to a SegmentAtom over the whole operand list. This succeeds for any length,
		/// including an empty list.
		/// </summary>
		public Flowable BindSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Args,
					new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindExprAndDecimals.
		/// </summary>
		public Flowable MatchOptionsForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindExprAndDecimals(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Needs at least two operands: the first is bound to Expression, the second to Decimals,
		/// and the rest go into the Options segment. Example: (x 2 a b) gives Options over (a b),
		/// while (x) returns theEmptyStream.
		/// </summary>
		public Flowable BindExprAndDecimals(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Expression, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Decimals, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindOptionsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOptionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Options,
					new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindDefaultsHead.
		/// </summary>
		public Flowable MatchDefaultsForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindDefaultsHead(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Binds the first operand to Expression and requires each later operand to pass
		/// YieldDefault. An empty list returns theEmptyStream, and a one-element list succeeds
		/// because the loop has nothing to check.
		/// </summary>
		public Flowable BindDefaultsHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Expression, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return DefaultsLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over the trailing operands as the other loops do, with label 12 for
		/// branching results. Any element that is not an empty default-value form makes
		/// FinishDefaults see a non-nil list and fail.
		/// </summary>
		public Flowable DefaultsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldDefault(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 12, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishDefaults(exp, cframe, env, globals);
				}
			}
			return FinishDefaults(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing operand to MatchDefaultValue.
		/// </summary>
		public Flowable YieldDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchDefaultValue(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Succeeds with cframe only when every trailing operand has passed.
		/// </summary>
		public Flowable FinishDefaults(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An element passes only when it is an AmpDefaultValue form with no operands of its own.
		/// </summary>
		public Flowable MatchDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishDefaultValue(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// The default-value form's operand list must be nil; for example (AmpDefaultValue) passes
		/// and (AmpDefaultValue v) fails. The frame is returned unchanged.
		/// </summary>
		public Flowable FinishDefaultValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds rule 1's first-branch stream: a direct match by MatchFormHeadF combined by
		/// interleave with a label-11 promise that retries exp as an AmpCall.
		/// </summary>
		public Flowable InterleaveFormsB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame temp = cframe;
			
			Flowable _cframe = MatchFormHeadF(exp,
						cframe, env, globals);

				return _cframe.interleave(new GenericPromise(this,11,new object[]{exp, temp, env, globals}));
		}
		
		/// <summary>
		/// Forwards to the body method that matches rule 1's AmpCall shape.
		/// </summary>
		public Flowable DispatchFormSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchFormSequenceBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only an AmpCall form and hands its operand list to FlatMapFormRest.
		/// </summary>
		public Flowable DispatchFormSequenceBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)), null)) {
				return FlatMapFormRest(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the call's first operand and matches the second with MatchFormHeadD. Each
		/// resulting frame walks the remaining operands through label 10. Fewer than two operands
		/// returns theEmptyStream.
		/// </summary>
		public Flowable FlatMapFormRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				
				var endFlowable = MatchFormHeadD(exp.car, cframe, env, globals);
				
				return endFlowable.flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
		}
		
		/// <summary>
		/// Starts SequenceLoop with iseg equal to the list being walked.
		/// </summary>
		public Flowable SequenceFromHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SequenceLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same threading walk as the other loops, with label 9 for branching results. YieldFrameC
		/// accepts anything, so this fails only when the walk's input is not nil-terminated.
		/// </summary>
		public Flowable SequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldFrameC(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishSequenceB(exp, cframe, env, globals);
				}
			}
			return FinishSequenceB(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Accepts any trailing call operand and leaves the frame unchanged.
		/// </summary>
		public Flowable YieldFrameC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when the list was fully consumed.
		/// </summary>
		public Flowable FinishSequenceB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches rule 1's AmpCall second operand, which must be an AmpParamList form.
		/// </summary>
		public Flowable MatchFormHeadD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFormHeadAndTail(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Binds the first operand to Expression, then requires a second operand that
		/// AMHelper.isType accepts as Fixnum, bound to Number. Every later operand must then be an
		/// empty AmpDefaultValue form. Example: (x 2 (AmpDefaultValue)) succeeds with Number=2,
		/// while (x) or (x y) with a non-Fixnum y returns theEmptyStream.
		/// </summary>
		public Flowable BindFormHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Expression, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				if (AMHelper.isType(
						SymbolCatalog.Fixnum, exp.car,
						env, globals)) {
					cframe = cframe.addBinding(new Binding(
							SymbolCatalog.Number, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchFormSequenceLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over the trailing parameters, with label 8 for branching results. Any
		/// element that is not an empty default-value form fails the match.
		/// </summary>
		public Flowable MatchFormSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldFrameD(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishSequenceC(exp, cframe, env, globals);
				}
			}
			return FinishSequenceC(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchFormHeadE.
		/// </summary>
		public Flowable YieldFrameD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFormHeadE(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishSequenceC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchFormHeadE(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishSequenceD(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Returns the frame unchanged when the default-value form had no operands, otherwise
		/// theEmptyStream.
		/// </summary>
		public Flowable FinishSequenceD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Direct-path matcher for rule 1's first shape: exp itself must be the AmpParamList form.
		/// </summary>
		public Flowable MatchFormHeadF(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindFormPairAndTail(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Same Expression, Fixnum Number and default-value checks as BindFormHeadAndTail, applied
		/// on the direct path and continued by MatchFormPairLoop.
		/// </summary>
		public Flowable BindFormPairAndTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Expression, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				if (AMHelper.isType(
						SymbolCatalog.Fixnum, exp.car,
						env, globals)) {
					cframe = cframe.addBinding(new Binding(
							SymbolCatalog.Number, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchFormPairLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over the trailing parameters, with label 7 for branching results.
		/// </summary>
		public Flowable MatchFormPairLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldFrameE(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, iseg, env, globals}));
						
					}
				} else {
					return FinishPairLoop(exp, cframe, env, globals);
				}
			}
			return FinishPairLoop(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchFormHeadG.
		/// </summary>
		public Flowable YieldFrameE(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFormHeadG(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishPairLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchFormHeadG(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishPairLoopAlt(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Returns the frame unchanged for an operand-free default-value form.
		/// </summary>
		public Flowable FinishPairLoopAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0's arity check, with the same one-element condition as the other
		/// BindSingleArgument variants.
		/// </summary>
		public Flowable BindSingleArgumentFourth(Compound exp, Environment env, Globals globals) {
			Frame argumentFrame = PairFrame.nil;
			if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil))) {
				argumentFrame = argumentFrame.addBinding(new Binding(SymbolCatalog.Expression,
						exp.car as Flowable));
			} else {
				return KStream.theEmptyStream;
			}
			return argumentFrame;
		}

		/// <summary>
		/// Forwards to the body method that holds rule 0's ordered shape checks.
		/// </summary>
		public Flowable ResolveAlternatives(Environment env, Globals globals) {
			return ResolveAlternativesBody(env, globals);
		}

		public Flowable ResolveAlternativesBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable match = null;
			Frame matchFrame = PairFrame.nil;
			if (!System.Object.ReferenceEquals((match =  InterleaveAlternatives(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Builds CallKeyword over two operands. The first is DotKeyword over a DoubleParse
				// call on ForceType(AmpString value, P) with the identifier for NumberStylesAny,
				// plus the identifier for ToStringName. The second is StringAppend of NumberFormat
				// and NumberToString applied to I.
				return env.lookupVariable(SymbolCatalog.CallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
								.apply(env.lookupVariable(SymbolCatalog.FuncallKeyword)
								.apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot40 ?? (CachedLists.CompoundSlot40 = new Compound(CachedLists.DoubleParse, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot39 ?? (CachedLists.CompoundSlot39 = new Compound(CachedLists.NumberStylesAny, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(CachedLists.ToStringName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(CachedLists.NumberFormat.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.I).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(Compound.nil)), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchNumForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				// The Num frame holds a Fixnum first operand, so no parse step is built.
				env = env.adjoin((Frame)(object)match.getHead());

				// Num is wrapped by ForceType with the AmpDouble value and sent ToStringName
				// through DotKeyword. The format operand is StringAppend applied to the cached
				// one-element list holding NumberFormat, with no number appended.
				return env.lookupVariable(SymbolCatalog.CallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
								.apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(CachedLists.ToStringName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(CachedLists.CompoundSlot38 ?? (CachedLists.CompoundSlot38 = new Compound(CachedLists.NumberFormat, Compound.nil)), null, globals)
								.crossCons(Compound.nil)), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchArgForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The Arg frame binds a first operand that failed the Fixnum check in
				// MatchNumForm.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// Same parse-then-format structure as the first branch, but it parses Arg, and the
				// format operand is StringAppend over NumberFormat alone.
				return env.lookupVariable(SymbolCatalog.CallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
								.apply(env.lookupVariable(SymbolCatalog.FuncallKeyword)
								.apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot40 ?? (CachedLists.CompoundSlot40 = new Compound(CachedLists.DoubleParse, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot39 ?? (CachedLists.CompoundSlot39 = new Compound(CachedLists.NumberStylesAny, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(CachedLists.ToStringName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(CachedLists.CompoundSlot38 ?? (CachedLists.CompoundSlot38 = new Compound(CachedLists.NumberFormat, Compound.nil)), null, globals)
								.crossCons(Compound.nil)), null, globals);
				
			} else if (!System.Object.ReferenceEquals((match = MatchArgsForm(expression, matchFrame, env, globals)),
					KStream.theEmptyStream)) {
				
				// The Args segment holds every operand of the parameter list.
				env = env.adjoin((Frame)(object)match.getHead());
				
				// The identifier for VbFormatNumber is followed by the list from ForceArgTypes,
				// appended with crossAppend. That list comes from applying ForceArgTypes to
				// CompleteNameToDot of VbaFormatNumber and the Args segment.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword)
						.apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot37 ?? (CachedLists.CompoundSlot37 = new Compound(CachedLists.VbFormatNumber, Compound.nil)), null, globals)
								.crossCons(env.lookupVariable(SymbolCatalog.ForceArgTypes).apply(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(CachedLists.CompoundSlot36 ?? (CachedLists.CompoundSlot36 = new Compound(CachedLists.VbaFormatNumber, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil)), null, globals)
								.crossAppend(Compound.nil)), null, globals);
				
			} else {
				// Only a non-parameter-list expression reaches here, because MatchArgsForm accepts
				// every AmpParamList form.
				match = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Last-resort matcher for rule 0: any AmpParamList form passes.
		/// </summary>
		public Flowable MatchArgsForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindArgsFrom(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts BindArgsSegment with the operand list itself.
		/// </summary>
		public Flowable BindArgsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Args to a SegmentAtom over the whole operand list, including an empty one.
		/// </summary>
		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Args,
					new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindArgHead.
		/// </summary>
		public Flowable MatchArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindArgHead(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first operand, of any type, to Arg. The rest must all be empty default-value
		/// forms, and an empty list fails.
		/// </summary>
		public Flowable BindArgHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Arg, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return ArgDefaultsLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over Arg's trailing parameters, with label 6 for branching results.
		/// </summary>
		public Flowable ArgDefaultsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldArgDefault(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishArgDefaults(exp, cframe, env, globals);
				}
			}
			return FinishArgDefaults(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchArgDefaultValue.
		/// </summary>
		public Flowable YieldArgDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchArgDefaultValue(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishArgDefaults(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchArgDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishArgDefaultValue(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the frame unchanged for an operand-free default-value form.
		/// </summary>
		public Flowable FinishArgDefaultValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpParamList form and hands its operand list to BindNumHead.
		/// </summary>
		public Flowable MatchNumForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindNumHead(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must pass the Fixnum check and is bound to Num. An empty list or a
		/// non-Fixnum head returns theEmptyStream, which lets MatchArgForm take that case next.
		/// </summary>
		public Flowable BindNumHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				if (AMHelper.isType(
						SymbolCatalog.Fixnum, exp.car,
						env, globals)) {
					cframe = cframe.addBinding(new Binding(
							SymbolCatalog.Num, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return NumDefaultsLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over Num's trailing parameters, with label 5 for branching results.
		/// </summary>
		public Flowable NumDefaultsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldNumDefault(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 5, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishNumDefaults(exp, cframe, env, globals);
				}
			}
			return FinishNumDefaults(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchNumDefaultValue.
		/// </summary>
		public Flowable YieldNumDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchNumDefaultValue(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishNumDefaults(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchNumDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishNumDefaultValue(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the frame unchanged for an operand-free default-value form.
		/// </summary>
		public Flowable FinishNumDefaultValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds rule 0's first-branch stream: a direct match by MatchAlternativeStart combined by
		/// interleave with a label-4 promise that retries exp as an AmpCall.
		/// </summary>
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			Frame temp = cframe;
			
			Flowable _cframe = MatchAlternativeStart(exp,
						cframe, env, globals);

				return _cframe.interleave(new GenericPromise(this,4,new object[]{exp, temp, env, globals}));
		}
		
		/// <summary>
		/// Forwards to the body method that matches rule 0's AmpCall shape.
		/// </summary>
		public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAlternativeFormBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only an AmpCall form and hands its operand list to MatchAlternativeRest.
		/// </summary>
		public Flowable MatchAlternativeFormBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)), null)) {
				return MatchAlternativeRest(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Skips the call's first operand and matches the second with MatchAlternativeHead. Each
		/// frame walks the remaining operands through label 3. Example: (AmpCall f (AmpParamList s
		/// 3) z) binds P=s and I=3, then walks (z).
		/// </summary>
		public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				var endFlowable = MatchAlternativeHead(exp.car, cframe, env, globals);
				
				return endFlowable.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts MatchAlternativeLoopBody with iseg equal to the list being walked.
		/// </summary>
		public Flowable MatchAlternativeLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchAlternativeLoopBody(exp, exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Same threading walk as the other loops, with label 2 for branching results.
		/// YieldAlternativeFrame accepts anything, so any nil-terminated tail passes.
		/// </summary>
		public Flowable MatchAlternativeLoopBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldAlternativeFrame(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishAlternativeLoop(exp, cframe, env, globals);
				}
			}
			return FinishAlternativeLoop(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Accepts any trailing call operand and leaves the frame unchanged.
		/// </summary>
		public Flowable YieldAlternativeFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		

		/// <summary>
		/// Succeeds with cframe only when the list was fully consumed.
		/// </summary>
		public Flowable FinishAlternativeLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches rule 0's AmpCall second operand, which must be an AmpParamList form.
		/// </summary>
		public Flowable MatchAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindAlternativePair(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Binds the first operand to P and requires a Fixnum second operand, bound to I. Each
		/// later operand must be an empty default-value form. Example: (s 3) succeeds, while (s) or
		/// (s t) with a non-Fixnum t returns theEmptyStream.
		/// </summary>
		public Flowable BindAlternativePair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.P, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				if (AMHelper.isType(
						SymbolCatalog.Fixnum, exp.car,
						env, globals)) {
					cframe = cframe.addBinding(new Binding(
							SymbolCatalog.I, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return AlternativePairLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over the parameters after P and I, with label 1 for branching results.
		/// </summary>
		public Flowable AlternativePairLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldAlternativeB(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishAlternativeB(exp, cframe, env, globals);
				}
			}
			return FinishAlternativeB(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchAlternativeTail.
		/// </summary>
		public Flowable YieldAlternativeB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAlternativeTail(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishAlternativeB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchAlternativeTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishAlternativeC(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Returns the frame unchanged for an operand-free default-value form.
		/// </summary>
		public Flowable FinishAlternativeC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Direct-path matcher for rule 0's first shape: exp itself must be the AmpParamList form.
		/// </summary>
		public Flowable MatchAlternativeStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)), null)) {
				return BindAlternativeStart(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable BindAlternativeStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				cframe = cframe.addBinding(new Binding(
						SymbolCatalog.P, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
				if (AMHelper.isType(
						SymbolCatalog.Fixnum, exp.car,
						env, globals)) {
					cframe = cframe.addBinding(new Binding(
							SymbolCatalog.I, exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return AlternativeStartLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Threads the frame over the trailing parameters, with label 0 for branching results.
		/// </summary>
		public Flowable AlternativeStartLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			Flowable temp = null;
			Frame tframe = cframe;
			
			while (!System.Object.ReferenceEquals(exp,Compound.nil)) {
				
				if (!System.Object.ReferenceEquals((temp = YieldAlternativeD(exp.car,
						tframe, env, globals)), KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						tframe = (Frame)(object)temp.getHead();
						
					} else {

						return temp.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));

					}
				} else {
					return FinishAlternativeD(exp, cframe, env, globals);
				}
			}
			return FinishAlternativeD(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates the check of one trailing parameter to MatchAlternativeEnd.
		/// </summary>
		public Flowable YieldAlternativeD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			return MatchAlternativeEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with cframe only when every trailing parameter passed.
		/// </summary>
		public Flowable FinishAlternativeD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes only an AmpDefaultValue form and requires its operand list to be nil.
		/// </summary>
		public Flowable MatchAlternativeEnd(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp checkedExp;
			if (!System.Object.ReferenceEquals(
					(checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)), null)) {
				return FinishAlternativeE(((Compound) checkedExp).cdr, cframe, env,
						globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Returns the frame unchanged for an operand-free default-value form, otherwise
		/// theEmptyStream.
		/// </summary>
		public Flowable FinishAlternativeE(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (System.Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}
		#endregion
	}
}

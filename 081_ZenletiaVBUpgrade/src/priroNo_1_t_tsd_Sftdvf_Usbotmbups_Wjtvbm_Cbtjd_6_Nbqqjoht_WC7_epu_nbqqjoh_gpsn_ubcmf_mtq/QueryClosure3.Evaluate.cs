using System;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Box binding comes from the argument-binding chain below. An unbound or absent
			// Box gives a head that neither matcher accepts, so the call falls through to
			// Compound.nil.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.Box).getHead(); 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null; 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			// The outline check runs first. Its argument must be exactly the single symbol
			// BSymbol, so a list holding BfSymbol never matches here and drops to the filled
			// branch.
			if ((tmp = MatchQuery(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{ 
				// The frame returned by the matcher holds no new bindings, since the validators
				// hand back cframe unchanged. Adjoining it keeps the environment shape the same in
				// both branches.
				env = env.adjoin(tmp.getHead()); 
				return env.setVariable(SymbolRegistry.DrawMethod, FormSymbols.DrawRectangleSymbol); 
			} 
			else if ((tmp = MatchAssertion(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{ 
				env = env.adjoin(tmp.getHead()); 
				return RunBody(env, globals); 
			} 
			else { 
				// An empty compound, not the empty stream, tells the caller the rule applied but
				// produced nothing. Any Box value other than B or BF ends here.
				return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
			} 
		} 
		
		/// <summary>
		/// Filled case. Sets the draw method, then builds a "new SolidBrush(param(colour))" term
		/// into FillingInstrument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the lazy stream run now, so DrawMethod is set before the
			// brush term is built. Without it the result would be dropped unevaluated and the
			// assignment might never happen.
			env.setVariable(SymbolRegistry.DrawMethod, FormSymbols.FillRectangleSymbol).forceAllSolutions(); 
			
			// The environment and target symbol are captured before the colour branch so the final
			// setVariable writes into this same env.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment temp1 = env; 
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom temp2 = SymbolRegistry.FillingInstrument; 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp3 = env.lookupVariable(SymbolRegistry.NewKeyword); 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp4 = env.lookupVariable(SymbolRegistry.ConstructorKeyword); 
			// These compound constants are created once on first use and shared through static
			// FormSymbols slots. Another rule that reuses slot 058, 059 or 060 must build the same
			// value.
			if (FormSymbols.CompoundSlot060 == null) FormSymbols.CompoundSlot060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.SolidBrushType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp5 = temp4.apply(FormSymbols.CompoundSlot060, null, globals); 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp6 = env.lookupVariable(SymbolRegistry.ParamKeyword); 
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp7; 
			// IsColor is TRUE only when the optional colour argument was present; see
			// DisjunctionBody. Any value other than FALSE counts as present.
			if (env.lookupVariable(SymbolRegistry.IsColor).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp8 = env.lookupVariable(SymbolRegistry.ForceType); 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp9 = env.lookupVariable(SymbolRegistry.TypeRef); 
				if (FormSymbols.CompoundSlot058 == null) FormSymbols.CompoundSlot058 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.OleColorSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
				// Wraps the given Color in a forced conversion to the OLE colour type, giving
				// "ForceType(TypeRef(OleColor), Color)". The argument order is type first, then
				// value.
				temp7 = temp8.apply(temp9.apply(FormSymbols.CompoundSlot058, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Color).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals); 
			} 
			else 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp10 = env.lookupVariable(SymbolRegistry.IdKeyword); 
				if (FormSymbols.CompoundSlot059 == null) FormSymbols.CompoundSlot059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.ColorBlack, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
				// With no colour argument the brush falls back to black through the identity form,
				// so both branches yield a term of the same shape.
				temp7 = temp10.apply(FormSymbols.CompoundSlot059, null, globals); 
			} 
			
			// Assembles "new(SolidBrush-constructor, param(colour))". temp5 is the constructor and
			// the param list holds exactly one element, the chosen colour.
			return temp1.setVariable(temp2, temp3.apply(temp5.crossCons(temp6.apply(temp7.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)); 
		} 
		
		/// <summary>
		/// Accepts only an IdRef form whose argument list is exactly the filled-box flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertion (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) 
			{ 
				return ValidateAssertionArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateAssertionArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes only a one-element list whose element equals BfSymbol. Empty lists, longer
			// lists or other symbols yield the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(FormSymbols.BfSymbol))) 
			{ 
				return cframe; 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuery (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null) 
			{ 
				return ValidateQueryArgs((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateQueryArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same single-element rule as ValidateAssertionArgs, but for the outline flag BSymbol.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(FormSymbols.BSymbol))) 
			{ 
				return cframe; 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		/// <summary>
		/// Continuation for a condition that must already be a constant. It throws on a symbolic
		/// value instead of guessing a branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIfFalse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) 
			{ 
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"); 
			} 
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = env.lookupVariable(SymbolRegistry.IsEqual); 
				// Only when the condition is FALSE does it go on to test FiveValue against
				// DrawStyleValue. Any other constant is returned as it stands.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2 = temp1.apply(FormSymbols.FiveValue.crossCons(env.lookupVariable(SymbolRegistry.DrawStyleValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals); 
				QueryClosure3 _this = this; 
				int ctxID = 10; 
				object[] args = new object[] { env, globals }; 
				// ctxID picks which body the generic callback runs on each result, and args must
				// match that body's parameter order: env, then globals. The same holds for ctxID 7
				// to 9 below, which receive the list tail, env, globals.
				return (temp2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, ctxID, args))); 
			} 
			else { 
				return (arg); 
			} 
		} 
		
		/// <summary>
		/// Like ApplyIfFalse but with no follow-up test. FALSE and every other constant are passed
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition2 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) 
			{ 
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"); 
			} 
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
			{ 
				return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE); 
			} 
			else { 
				return (arg); 
			} 
		} 
		
		/// <summary>
		/// Accepts only a Call form and evaluates its arguments as a sequence. A call with no
		/// arguments gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AndGoal (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null) 
			{ 
				return AndGoalBody((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AndGoalBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = EvaluateSequenceForm(exp.car, cframe, env, globals); 
				QueryClosure3 _this = this; 
				int ctxID = 9; 
				object[] args = new object[] { exp.cdr, env, globals }; 
				return (temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, ctxID, args))); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		/// <summary>
		/// Tries each alternative in the list in order, chaining the later ones through the
		/// callback on ctxID 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrGoalBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = MatchRuleAlternative(exp.car, cframe, env, globals); 
				QueryClosure3 _this = this; 
				int ctxID = 8; 
				object[] args = new object[] { exp.cdr, env, globals }; 
				return (temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, ctxID, args))); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The whole argument list, including an empty one, is bound to Flags as one segment.
			// This always succeeds, so it never filters.
			return BindSegment(exp, exp, cframe, env, globals); 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Flags, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null) 
			{ 
				return SequenceRules((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		/// <summary>
		/// Each element goes through EvaluateBody, and the rest of the list is handled in the
		/// callback on ctxID 7. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceRules (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = EvaluateBody(exp.car, cframe, env, globals); 
				QueryClosure3 _this = this; 
				int ctxID = 7; 
				object[] args = new object[] { exp.cdr, env, globals }; 
				return (temp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, ctxID, args))); 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDisjunction (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DisjunctionBody(exp, cframe, env, globals); 
		} 
		
		/// <summary>
		/// First optional slot: the colour. Each optional slot yields two interleaved solutions. In
		/// the first the element is bound and the flag is TRUE. In the second it is skipped, the
		/// flag is FALSE, and the list is left unconsumed. Interleaving keeps both search branches
		/// fair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) 
			{ 
				// With no arguments left, the colour is taken as absent and only the FALSE branch
				// is tried.
				return AddBindingsFromList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals); 
			} 
			else { 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = AddFirstBinding(exp.car, cframe, env, globals); 
				if (!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == temp1)) 
				{ 
					// The TRUE branch continues from exp.cdr with the extended frame. The FALSE
					// branch keeps exp and the original cframe, so the same element may fill a
					// later slot.
					return AddBindingsFromList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), temp1 as Zenletia.Kablok.Runtime.evaluator.environments.Frame, env, globals).interleave(AddBindingsFromList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable); 
				} 
				else { 
					return (AddBindingsFromList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)); 
				} 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adds a binding without checking the element, so any value may fill the colour slot.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Color, exp)); 
			return cframe; 
		} 
		
		/// <summary>
		/// Consumes the flag cell pushed by the caller, not an argument. A nil here can only occur
		/// if a caller passes nil, and it gives no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingsFromList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsColor, exp.car)); 
				exp = exp.cdr; 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
			return AddRemainingBindings(exp, cframe, env, globals); 
		} 
		
		/// <summary>
		/// Second optional slot, Box, with the same present/absent split. Its flag goes to IsBox.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRemainingBindings (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) 
			{ 
				return BindSecondSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals); 
			} 
			else { 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = BindFirstSymbol(exp.car, cframe, env, globals); 
				if (!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == temp1)) 
				{ 
					return BindSecondSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), temp1 as Zenletia.Kablok.Runtime.evaluator.environments.Frame, env, globals).interleave(BindSecondSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable); 
				} 
				else { 
					return (BindSecondSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)); 
				} 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Box, exp)); 
			return cframe; 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				// Records whether Box was bound. Evaluate reads Box itself, so an absent Box
				// reaches its fallback.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsBox, exp.car)); 
				exp = exp.cdr; 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
			return BindThirdSymbol(exp, cframe, env, globals); 
		} 
		
		/// <summary>
		/// Third optional slot, DrawStyle, again split into present and absent branches; its flag
		/// goes to IsDrawStyle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) 
			{ 
				return BindFifthSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals); 
			} 
			else { 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = BindFourthSymbol(exp.car, cframe, env, globals); 
				if (!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == temp1)) 
				{ 
					return BindFifthSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), temp1 as Zenletia.Kablok.Runtime.evaluator.environments.Frame, env, globals).interleave(BindFifthSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable); 
				} 
				else { 
					return (BindFifthSymbol(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)); 
				} 
			} 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DrawStyle, exp)); 
			return cframe; 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsDrawStyle, exp.car)); 
				exp = exp.cdr; 
			} 
			else { 
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); 
			} 
			// Whatever the three optional slots did not take is bound to Rest as a segment, so
			// extra arguments never make the match fail.
			return BindSegmentTail(exp, exp, cframe, env, globals); 
		} 
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
		} 
	} 
}

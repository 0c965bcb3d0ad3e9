/*
 * Builds a result expression from a single call expression, using one of four match-and-build
 * rules chosen by closureid. apply first checks that exactly one argument was supplied and binds
 * it as Expression in a fresh frame. The chosen rule body then pattern-matches Expression through
 * a chain of small matcher methods, each returning either a frame or the empty stream. Multi-step
 * matches continue through flatmap with GenericInternalFunction continuations that come back into
 * call with a numeric label and a three-slot state array {remaining list, env, globals}. On
 * success only the first frame is adjoined to the environment, and its bindings feed the lookups
 * that assemble the output; on a non-match a body returns Compound.nil.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
   /// <summary>
   /// A closure atom whose behaviour is fixed by closureid. Id 3 matches a DotRef call whose
   /// parameters start with a Point, and builds a brush-and-fill expression. Id 2 passes the
   /// parameters through ProcessPrintExps to the ScMethodCall executor. Id 1 requires an empty
   /// parameter list and calls the ScFunCall executor. Id 0 chooses between MigratePopup and
   /// LogWasNotUpgraded for the first parameter. The only state this class adds is closureid; the
   /// environment belongs to the base class.
   /// </summary>
   [Serializable]
	public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
	    	
	
		/// <summary>
		/// Arity check for closureid 3. For args (e) it returns a fresh frame {Expression = e}; for
		/// () or (e1 e2) it returns the empty stream, which apply treats as a wrong-arity call. The
		/// frame is returned as the Flowable itself, and apply reads it back with getHead before
		/// adjoining it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 // Starts from the empty PairFrame, so the only binding in the result is Expression;
			 // nothing from the caller's environment leaks into this frame.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  	cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first, so exp.cdr is read only on a non-empty list. A non-nil cdr
			// means two or more arguments, which is rejected.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&  (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Binds the single argument as Expression. The rule body reads it back by name
				// after apply adjoins this frame to env.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return 		 cframe;
			} else {
				// The empty stream here, not Compound.nil, is what makes apply fall back to its
				// symbol/exception handling.
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    		
    	 /// <summary>
    	 /// Entry point for closureid 3. env must already hold Expression; apply arranges that by
    	 /// adjoining the frame from BindSingleTerm before calling.
    	 /// </summary>
    	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    	 	return EvaluateRuleBody(env,globals); }
    	
    	
    	
    	/// <summary>
    	/// Matches Expression against Call(DotRef(X, Y), ParamList(Point(X1, Y1), optional color,
    	/// rest...), flags...). On success it builds the output from the first matching frame only,
    	/// so any further frames, such as the no-color reading when a color is present, are
    	/// dropped. A failed match yields Compound.nil rather than the empty stream, so apply
    	/// passes that nil back to the caller instead of treating it as a wrong-arity call.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 // getHead takes the expression itself out of the Expression binding that apply made.
    		 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  	expH0 = env.lookupVariable(SymbolRegistry.Expression).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	s = null;
			 // The match starts from an empty frame. Each matcher step adds bindings to the frame
			 // it is given and passes the extended frame on.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  	cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The whole pattern is tried at once. Any step that returns the empty stream
			// propagates up through flatmap and makes this test fail.
			if ((s = MatchArgsFunctor(expH0,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// adjoin layers the first matched frame over env. X, Y, X1, Y1, Color, IsColor,
				// Rest and Flags then become visible to the lookups in BuildAnswerStream.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead()));
				return 		 BuildAnswerStream(env, globals);
			} else {
				s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
    	}
    	
    	    	
    	
		/// <summary>
		/// Builds Using(Def(g, graphicsType, target.CreateGraphics()), Seq(Funcall(g.FillRectangle,
		/// brush, x, y, OneValue, OneValue))), where g is a freshly generated variable name. It
		/// first defines GraphicsVar via GetNewVarName applied to (GSymbol), forcing and discarding
		/// the result. The two defineVariable calls mutate env, and they must run before the
		/// lookups of GraphicsVar and DrawingInstrument further down, which read the values they
		/// store.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BuildAnswerStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.GraphicsVar, env.lookupVariable(SymbolRegistry.GetNewVarName).apply(FormSymbols.CompoundSlot061 ?? (FormSymbols.CompoundSlot061 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.GSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			
			 // newCall is the constructor-call form. It is applied below to the brush type and its
			 // argument list.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	newCall = env.lookupVariable(SymbolRegistry.NewKeyword);
			 // brushType is the constructor form for SolidBrushType. Its one-element argument list
			 // is cached in CompoundSlot060 on first use and reused by every later call, because
			 // the assignment inside the ?? runs only while the slot is null.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	brushType = env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(FormSymbols.CompoundSlot060 ?? (FormSymbols.CompoundSlot060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.SolidBrushType), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			 // paramCall wraps the brush's constructor arguments. Its single element is
			 // brushColor.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	paramCall = env.lookupVariable(SymbolRegistry.ParamKeyword);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	brushColor;
			// IsColor holds Globals.TRUE when the chosen frame took the parameter after the Point
			// as Color, and Globals.FALSE otherwise. This branch therefore picks between the
			// supplied Color and a black default.
			if (env.lookupVariable(SymbolRegistry.IsColor).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// With a color, the argument is ForceType applied to (TypeRef(OleColorSymbol),
				// Color), so the matched Color expression is coerced to the type that
				// OleColorSymbol refers to before the brush is built.
				brushColor = env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply(FormSymbols.CompoundSlot058 ?? (FormSymbols.CompoundSlot058 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.OleColorSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Color).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} else {
				// Without a color, the Id form of ColorBlack is used. A call whose parameter list
				// holds only the Point still produces a brush. Example: ParamList(Point(10, 20))
				// yields IsColor = FALSE and lands here.
				brushColor = env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot059 ?? (FormSymbols.CompoundSlot059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.ColorBlack), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.DrawingInstrument, newCall.apply(brushType.crossCons(paramCall.apply(brushColor.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			
			 // Just above, DrawingInstrument is defined as New(brushType, Param(brushColor)). The
			 // brush lookup below reads that definition back, so the two statements must keep this
			 // order.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	usingCall = env.lookupVariable(SymbolRegistry.UsingKeyword);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	defCall = env.lookupVariable(SymbolRegistry.DefKeyword);
			 // Looked up after the defineVariable at the start of this method, so graphicsVar is
			 // the generated name, not a value from the matched expression.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	graphicsVar = env.lookupVariable(SymbolRegistry.GraphicsVar);
			 // graphicsType is the constructor form for DrawingGraphicsType. It becomes the
			 // declared type of the generated variable, with its argument list cached in
			 // CompoundSlot057.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	graphicsType = env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(FormSymbols.CompoundSlot057 ?? (FormSymbols.CompoundSlot057 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.DrawingGraphicsType), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	funcallCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	dotCall = env.lookupVariable(SymbolRegistry.DotKeyword);
			 // target is ArrowRes applied to X, the first operand of the DotRef that opens the
			 // matched call. It is the receiver of the CreateGraphicsSymbol member call.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			 // createGraphics is the Id form of CreateGraphicsSymbol, cached in CompoundSlot056,
			 // and is used as the member name in the Dot form below.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	createGraphics = env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot056 ?? (FormSymbols.CompoundSlot056 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.CreateGraphicsSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			 // graphicsDef is Def(graphicsVar, graphicsType, Funcall(Dot(target,
			 // createGraphics))). This declaration's initializer calls the CreateGraphicsSymbol
			 // member on target with no arguments, since the Funcall's list holds only the Dot
			 // form.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	graphicsDef = defCall.apply(graphicsVar.crossCons(graphicsType.crossCons(funcallCall.apply(dotCall.apply(target.crossCons(createGraphics.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			
			 // seqCall wraps the body of the using form. Here that body is the single fill call.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	seqCall = env.lookupVariable(SymbolRegistry.SeqKeyword);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	fillCall = env.lookupVariable(SymbolRegistry.FuncallKeyword);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	fillDot = env.lookupVariable(SymbolRegistry.DotKeyword);
			 // graphicsRef wraps the generated variable in an Id form, so the receiver of the fill
			 // call names the same variable that graphicsDef declares.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	graphicsRef = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.GraphicsVar).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	fillRectangle = env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot055 ?? (FormSymbols.CompoundSlot055 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.FillRectangleSymbol), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			 // fillTarget is the dotted access graphicsVar.FillRectangleSymbol. It is the callee
			 // of the final Funcall.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	fillTarget = fillDot.apply(graphicsRef.crossCons(fillRectangle.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			 // brush reads the DrawingInstrument definition made earlier in this method. It
			 // becomes the first argument after the fill target.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	brush = env.lookupVariable(SymbolRegistry.DrawingInstrument);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	coordinates;
			// GenerateCSharp selects how each coordinate is wrapped. Both branches set coordinates
			// to a Segment of two items, X then Y, so the crossAppend at the end splices them in
			// as two separate arguments.
			if (env.lookupVariable(SymbolRegistry.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	segmentCall = env.lookupVariable(SymbolRegistry.Segment);
				 // pixelsX is Funcall(Id(VbTwipsToPixelsX), ForceType(Integer(), X1)). X1 from the
				 // Point is coerced to Integer and passed as the single argument of the conversion
				 // call. Example: Point(100, 200) gives X1 = 100 here.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	pixelsX = env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot054 ?? (FormSymbols.CompoundSlot054 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.VbTwipsToPixelsX), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// The Y coordinate repeats the same shape with VbTwipsToPixelsY and Y1 and uses
				// cached slot CompoundSlot053. The Segment then holds (pixelsX, pixelsY) in that
				// order.
				coordinates = segmentCall.apply(pixelsX.crossCons(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot053 ?? (FormSymbols.CompoundSlot053 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.VbTwipsToPixelsY), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} else {
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	segmentCall = env.lookupVariable(SymbolRegistry.Segment);
				 // In this branch each conversion call is also wrapped in Cast(...,
				 // IntegerKeyword()), so the converted value is cast to integer. The inner form is
				 // identical to the other branch and even shares CompoundSlot054.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	pixelsX = env.lookupVariable(SymbolRegistry.CastKeyword).apply(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot054 ?? (FormSymbols.CompoundSlot054 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.VbTwipsToPixelsX), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.X1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// Same Cast wrapping for Y1, sharing CompoundSlot053 with the other branch, so the
				// Segment again holds X then Y.
				coordinates = segmentCall.apply(pixelsX.crossCons(env.lookupVariable(SymbolRegistry.CastKeyword).apply(env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot053 ?? (FormSymbols.CompoundSlot053 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.VbTwipsToPixelsY), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.Integer).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Y1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			// Assembles the result Using(graphicsDef, Seq(Funcall(fillTarget, brush, x, y,
			// OneValue, OneValue))). crossAppend splices the two coordinate items ahead of the two
			// OneValue symbols, giving the fill call five arguments after its target. graphicsDef
			// is the first element of the using form and the Seq body is the second.
			return 		usingCall.apply(graphicsDef.crossCons(seqCall.apply(fillCall.apply(fillTarget.crossCons(brush.crossCons(coordinates.crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.OneValue).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.OneValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
    		
    		
    	
    	
    	
    	
    	
		/// <summary>
		/// First step of the closureid 3 pattern. wfeFunctorCheckExpression yields a non-null
		/// result only when the functor is Call; that result is treated as a compound, and only its
		/// arguments (cdr) go on to MatchArgList. Any other expression gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchArgsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Call)) != null) {
				return 		 MatchArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    		
    	
		/// <summary>
		/// Matches the first Call argument with MatchHeadTerm. For each frame it yields, label 9
		/// resumes at MatchSecondTerm with the remaining arguments. call unpacks the state array
		/// {exp.cdr, env, globals} by position, so its order and the label must stay in step with
		/// the switch there. An empty argument list fails at once.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return 		 MatchHeadTerm(exp.car, cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 9, new object[] {exp.cdr,env,globals}));
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
    	
    	
		/// <summary>
		/// The second Call argument must be a ParamList. For each frame MatchThirdTerm produces,
		/// label 8 binds the remaining Call arguments as Flags. A Call with only the DotRef
		/// argument fails here because exp is nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSecondTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return 		 MatchThirdTerm(exp.car, cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 8, new object[] {exp.cdr,env,globals}));
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Accepts any remaining Call arguments, including none, by binding them as a segment. It
		/// has no failing branch of its own.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchRestTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 BindRestSegment(exp,exp,cframe,env,globals);
    	}
    		
    		
    	
    	
		/// <summary>
		/// Binds Flags to a SegmentAtom over exp ending at nil. For remaining arguments (a b),
		/// Flags holds the segment a b; for none, a segment over nil. Every call site in this class
		/// passes exp as iseg as well.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Flags, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    	}
    		
    		
    		
    		
    	
    	
		/// <summary>
		/// Requires functor ParamList and hands its elements to MatchThirdTermList. Anything else
		/// in the second argument position fails the closureid 3 match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchThirdTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.ParamList)) != null) {
				return 		 MatchThirdTermList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// The first parameter must be a Point form. For each resulting frame, label 7 continues
		/// through MatchTailTerms with the parameters after it. An empty ParamList fails, so
		/// ParamList() never matches closureid 3.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchThirdTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return 		 MatchPairTerm(exp.car, cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, new object[] {exp.cdr,env,globals}));
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
    	
    	
		/// <summary>
		/// Forwards to MatchAlternatives, which produces the color and no-color readings of
		/// whatever follows the Point.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchTailTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 MatchAlternatives(exp,cframe,env,globals);
    	}
    		
    		
    	
    	
		/// <summary>
		/// Produces up to two frames from the parameters after the Point. With none left, the
		/// single frame has IsColor = FALSE and Rest over nil. Otherwise the first remaining
		/// parameter is tried as Color, giving IsColor = TRUE and Rest = the parameters after it;
		/// this is interleaved with IsColor = FALSE and Rest = all remaining parameters. Example:
		/// for (c d), one frame has Color c and Rest d, and the other has Rest c d and no Color.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	flow;
			// The leading Globals.FALSE in the list built here is what MatchAlternativeList binds
			// as IsColor. The remainder of that list, here nil, becomes Rest.
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
				return 		 MatchAlternativeList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe,env,globals);
			} else {
				// BindAlternativeFrame has no failing branch of its own. The frame it returns,
				// holding Color, becomes the starting frame for the color reading.
				if ((flow = BindAlternativeFrame(exp.car, cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The color reading is the receiver of interleave. The no-color reading, built
					// from the original cframe without Color, is its argument. EvaluateRuleBody
					// keeps only the head of the combined stream.
					return 		 MatchAlternativeList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow),env,globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) MatchAlternativeList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe,env,globals)));
				} else {
					// Reached only if the Color frame came back empty. The no-color reading is
					// then the sole result.
					return 		 MatchAlternativeList(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe,env,globals);
				}
			}
    	}
    		
    		
    	
    	
		/// <summary>
		/// Binds Color to the candidate parameter with no check on its shape, so any expression
		/// after the Point can be taken as a color.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindAlternativeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Color, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return 		 cframe;
    	}
    		
    		
    		
    	
    	
		/// <summary>
		/// Expects a list whose head is the IsColor flag and whose tail is the leftover parameters.
		/// It binds IsColor, then hands the tail to BindAlternativeSegment as Rest. Every call from
		/// MatchAlternatives passes a freshly built non-empty list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsColor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// After this step exp holds only the parameters, not the flag, so Rest never
				// contains the TRUE or FALSE marker.
				exp = exp.cdr;
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return 		 BindAlternativeSegment(exp,exp,cframe,env,globals);
    	}
    		
    		
    	
    	
		/// <summary>
		/// Binds Rest to a segment over the leftover parameters. An empty list gives a segment over
		/// nil rather than a failure.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    	}
    		
    		
    		
    		
    	
    	
		/// <summary>
		/// Requires a Point form and passes its arguments to BindPairBindings. Any other first
		/// parameter fails closureid 3.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchPairTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Point)) != null) {
				return 		 BindPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Accepts exactly two arguments, binding X1 to the first and Y1 to the second. Point(a) or
		/// Point(a b c) gives the empty stream. Example: Point(100, 200) binds X1 = 100 and Y1 =
		/// 200, which later feed the twips-to-pixels conversions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return 		 cframe;
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
    	
		/// <summary>
		/// The first Call argument must be a DotRef. Its two operands become X and Y through
		/// BindHeadBindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchHeadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.DotRef)) != null) {
				return 		 BindHeadBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    		
		/// <summary>
		/// The length check of 2 means DotRef(a b) binds X = a and Y = b, while any other arity
		/// fails the whole closureid 3 match. X is later passed through ArrowRes to form the
		/// CreateGraphicsSymbol receiver.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindHeadBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return 		 cframe;
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    		
    	 

		/// <summary>
		/// Arity check for closureid 2, with the same effect as BindSingleTerm. A one-element args
		/// list becomes the frame {Expression = element}; anything else becomes the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		ExtractSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  	cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&  (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return 		 cframe;
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    		
    	 /// <summary>
    	 /// Entry point for closureid 2. It expects env to hold Expression, adjoined by apply.
    	 /// </summary>
    	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    	 	return EvaluateSingleRuleBody(env,globals); }
    	
    	
    	
    	/// <summary>
    	/// Matches Call(DotRef(X, Y), ParamList(params...), rest...), binding Params to all
    	/// parameters and St to the extra Call arguments. It then calls the ScMethodCall executor
    	/// taken from Helpers. A non-match returns Compound.nil.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  	expH0 = env.lookupVariable(SymbolRegistry.Expression).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  	s = null;
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame  	cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This chain has no interleave, and every step yields at most one frame. The getHead
			// below therefore sees the only possible match.
			if ((s = MatchSequenceHead(expH0,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead()));
				// The executor receives ControlHelperSymbol, PrintSymbol, ArrowRes(X), then the
				// items of ForceTypes(StringType(), ProcessPrintExps(params...)). Params is
				// spliced with crossAppend, so each parameter reaches ProcessPrintExps as its own
				// argument. The ForceTypes result is spliced the same way, so it adds items rather
				// than one nested list.
				return 		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.ControlHelperSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FormSymbols.PrintSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceTypes).apply(env.lookupVariable(SymbolRegistry.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ProcessPrintExps).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			} else {
				s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
    	}
    	
    	
    	
		/// <summary>
		/// Requires functor Call. Unlike closureid 3, this rule puts no constraint on what the
		/// ParamList holds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Call)) != null) {
				return 		 MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Matches the first Call argument as DotRef(X, Y), then resumes at label 6 with the
		/// remaining arguments. A Call with no arguments fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return 		 MatchSequenceElement(exp.car, cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 6, new object[] {exp.cdr,env,globals}));
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
    	
    	
		/// <summary>
		/// The second Call argument must be a ParamList. Label 5 then binds any further Call
		/// arguments as St. A Call holding only the DotRef fails here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return 		 MatchSequenceTerm(exp.car, cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object[] {exp.cdr,env,globals}));
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Accepts any number of remaining Call arguments, including none, by binding them as a
		/// segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 BindSequenceSegment(exp,exp,cframe,env,globals);
    	}
    		
    		
    	
    	
		/// <summary>
		/// Binds St to a segment over the Call arguments after the ParamList. Example: Call(d,
		/// ParamList(a), z) gives St = z.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.St, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    	}
    		
    		
    		
    		
    	
    	
		/// <summary>
		/// Requires functor ParamList and passes all of its elements on as one group.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.ParamList)) != null) {
				return 		 MatchSequenceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Takes the ParamList elements as a whole, so ParamList() also matches, with an empty
		/// Params segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 BindSequenceSuffix(exp,exp,cframe,env,globals);
    	}
    		
    		
    	
    	
		/// <summary>
		/// Binds Params to a segment of every ParamList element. Example: ParamList(a, b) gives
		/// Params = a b, which the rule body splices into ProcessPrintExps.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindSequenceSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return 		 cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    	}
    		
    	
    	
		/// <summary>
		/// The first Call argument of closureid 2 must be a DotRef. Its operands become X and Y.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		MatchSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.DotRef)) != null) {
				return 		 BindSequencePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	
		/// <summary>
		/// Exactly two DotRef operands are required, X the first and Y the second. Only X is read
		/// by the closureid 2 result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable		BindSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return 		 cframe;
			} else {
				return 		 Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
    	}
    	
    	/// <summary>
    	/// Arity check for closureid 1. It builds {Expression = element} for a one-element list and
    	/// returns the empty stream for any other length.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			return cframe;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Entry point for closureid 1. It expects Expression in env, adjoined by apply.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return EvaluateCombinedRuleBody(env, globals);
    	}
    	
    	/// <summary>
    	/// Matches Call(DotRef(X, Y), ParamList(), rest...), where the parameter list must be
    	/// empty. On success it calls the ScFunCall executor from Helpers with FormHelperSymbol,
    	/// PrintFormSymbol and ArrowRes(X). Unlike closureid 2, no parameter values feed the
    	/// result.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinedRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expH0 = env.lookupVariable(SymbolRegistry.Expression).getHead();
    		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
    		 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		// At most one frame can come from this chain, since none of its steps branch.
    		if ((s = MatchCombinedHead(expH0, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
    			// The argument list has exactly three items, and only X from the matched
    			// expression appears in it.
    			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScFunCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.FormHelperSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.PrintFormSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    		} else {
    			s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    		}
    	}
    	
    	/// <summary>
    	/// Requires functor Call and passes its arguments to MatchCombinedTail.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Call)) != null) {
    			return MatchCombinedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Matches the first Call argument as DotRef(X, Y). Label 4 continues at MatchCombinedItems
    	/// with the rest. No arguments means failure.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			return MatchCombinedTerm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] {exp.cdr, env, globals}));
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// The second Call argument must be an empty ParamList. Label 3 then binds the remaining
    	/// Call arguments as T.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			return MatchCombinedElement(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] {exp.cdr, env, globals}));
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Binds whatever Call arguments follow the ParamList; it cannot fail.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return BindCombinedSegment(exp, exp, cframe, env, globals);
    	}
    	
    	/// <summary>
    	/// Binds T to a segment over the trailing Call arguments, possibly empty.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCombinedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    	}
    	
    	/// <summary>
    	/// The second Call argument must be a ParamList. CheckCombinedEnd then requires it to have
    	/// no elements.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.ParamList)) != null) {
    			return CheckCombinedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Passes cframe through unchanged when the ParamList is empty. ParamList(a) fails, so
    	/// closureid 1 only accepts calls with an empty parameter list.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCombinedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			return cframe;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// The first Call argument must be a DotRef. Its operands become X and Y.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombinedTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.DotRef)) != null) {
    			return BindCombinedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Exactly two DotRef operands are required. Example: DotRef(frm, m) binds X = frm and Y =
    	/// m.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCombinedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp.Length() == 2) {
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			exp = exp.cdr;
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			exp = exp.cdr;
    			return cframe;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Arity check for closureid 0. It builds {Expression = element} for a one-element list and
    	/// returns the empty stream for any other length.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			return cframe;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Entry point for closureid 0. It expects Expression in env, adjoined by apply.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return EvaluateTailRuleBody(env, globals);
    	}
    	
    	/// <summary>
    	/// Matches Call(DotRef(X1, Y1), ParamList(Menu, rest params...), rest...) and also binds
    	/// the whole matched expression as TheExpression. It resolves Menu through the
    	/// GetCompleteNameSafe executor on SymbolTableRef. Depending on that name, it returns
    	/// either MigratePopup(Menu, rest params...) or LogWasNotUpgraded(PopupMenuSymbol,
    	/// TheExpression).
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expH0 = env.lookupVariable(SymbolRegistry.Expression).getHead();
    		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
    		 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if ((s = MatchTailHead(expH0, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead());
    			// Only a head exactly equal to Globals.FALSE picks MigratePopup; any other head
    			// from IsEqual(UnresolvedMarker, name) routes to LogWasNotUpgraded. RestParams is
    			// spliced, so each remaining parameter becomes its own MigratePopup argument after
    			// Menu.
    			return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.UnresolvedMarker).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSafe, env.lookupVariable(SymbolRegistry.SymbolTableRef)).apply(env.lookupVariable(SymbolRegistry.Menu).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.MigratePopup).apply(env.lookupVariable(SymbolRegistry.Menu).crossCons(env.lookupVariable(SymbolRegistry.RestParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormSymbols.PopupMenuSymbol).crossCons(env.lookupVariable(SymbolRegistry.TheExpression).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    		} else {
    			s = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    		}
    	}
    	
    	/// <summary>
    	/// It first matches the whole Call structure, then, through label 2, adds TheExpression
    	/// bound to exp. MatchTailTerm narrows only its own copy of exp, so the state array
    	/// captures the full original Call form.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
    		a = MatchTailTerm(exp, cframe, env, globals);
    		return a.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] {exp, env, globals}));
    	}
    	
    	/// <summary>
    	/// Binds TheExpression to the entire matched expression. LogWasNotUpgraded receives it
    	/// unchanged when Menu's name is unresolved.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TheExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    		return cframe;
    	}
    	
    	/// <summary>
    	/// Requires functor Call and passes its arguments to MatchTailItems.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Call)) != null) {
    			return MatchTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Matches the first Call argument as a DotRef binding X1 and Y1, not X and Y as the other
    	/// rules do. Label 1 continues with the remaining arguments.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			return MatchTailTail(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] {exp.cdr, env, globals}));
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// The second Call argument must be a ParamList. Label 0 then binds any further Call
    	/// arguments as T.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			return MatchTailElement(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] {exp.cdr, env, globals}));
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Accepts any trailing Call arguments, including none.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return BindTailSegment(exp, exp, cframe, env, globals);
    	}
    	
    	/// <summary>
    	/// Binds T to a segment over the trailing Call arguments. It is the same symbol closureid 1
    	/// uses, but each rule runs with its own frame.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    	}
    	
    	/// <summary>
    	/// Requires functor ParamList and passes its elements to MatchTailSuffix.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.ParamList)) != null) {
    			return MatchTailSuffix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// The ParamList must have at least one element. The first becomes Menu and the rest
    	/// RestParams, so ParamList() fails. Example: ParamList(mnu, a, b) binds Menu = mnu and
    	/// RestParams = a b.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Menu, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			exp = exp.cdr;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    		// exp now holds only the parameters after Menu, so Menu never appears in RestParams.
    		return BindTailRest(exp, exp, cframe, env, globals);
    	}
    	
    	/// <summary>
    	/// Binds RestParams to a segment over the parameters after Menu, possibly empty.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestParams, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    	}
    	
    	/// <summary>
    	/// The first Call argument must be a DotRef, bound through BindTailPair.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.DotRef)) != null) {
    			return BindTailPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	
    	/// <summary>
    	/// Exactly two DotRef operands are required, bound as X1 and Y1. The closureid 0 result
    	/// reads neither of them directly; both stay inside TheExpression.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		if (exp.Length() == 2) {
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			exp = exp.cdr;
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    			exp = exp.cdr;
    			return cframe;
    		} else {
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	    	
		

    	/// <summary>
    	/// Continuation dispatch for GenericInternalFunction. label picks the next matcher, and
    	/// state holds {remaining list or expression, env, globals} as packed by the flatmap that
    	/// created the continuation. arg is the frame produced by the previous step and becomes the
    	/// next cframe. Labels 9 to 7 serve closureid 3, 6 and 5 closureid 2, 4 and 3 closureid 1,
    	/// and 2 to 0 closureid 0.
    	/// </summary>
    	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
    		switch (label) {
			      // arg arrives as a Sexp and is cast to Frame. This relies on every flatmap
			      // source here yielding frames, which each matcher step does on success.
			      case 9: ret = MatchSecondTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 8: ret = MatchRestTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 7: ret = MatchTailTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 6: ret = MatchSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 5: ret = MatchSequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 4: ret = MatchCombinedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 3: ret = MatchCombinedRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      // Label 2 is the only case whose state[0] is a whole expression rather than a
			      // remaining list, hence the Sexp cast instead of Compound.
			      case 2: ret = BindTailFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 1: ret = MatchTailList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			      case 0: ret = MatchTailRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ret);
    	}
    	
    	/// <summary>
    	/// Selects which rule apply runs. Values 0 to 3 have cases there, and getcopy carries the
    	/// value over to the copy.
    	/// </summary>
    	public int closureid = 0;
    	/// <summary>
    	/// globals is accepted but not stored; only env is handed to the base class.
    	/// </summary>
    	public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    	    closureid = cid;
    	}
    	
        /// <summary>
        /// Runs the rule chosen by closureid on args. When the one-argument check fails, exp
        /// decides the outcome: CallXOperator gives the empty stream, any other SymbolAtom is
        /// returned as is, and anything else throws OutOfTheLanguageException. When the check
        /// passes, the result is whatever the rule body returns, including Compound.nil for an
        /// expression that does not match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = null;
	        switch (closureid) {
	              case 3: {
		              s2 = BindSingleTerm(args, env, globals);
		              if (s2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		                // The frame from the arity check is adjoined to the closure's own env,
		                // inherited from the base class. The rule therefore sees the environment
		                // captured at construction plus Expression.
		                s = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s2.getHead()), globals);
		              }
		              break;
		            } 
	              case 2: {
		              s2 = ExtractSingleBinding(args, env, globals);
		              if (s2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		                s = EvaluateSingleRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s2.getHead()), globals);
		              }
		              break;
		            } 
	              case 1: {
		              s2 = ExtractPairBinding(args, env, globals);
		              if (s2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		                s = EvaluateCombinedRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s2.getHead()), globals);
		              }
		              break;
		            } 
	              case 0: {
		              s2 = ExtractTailBinding(args, env, globals);
		              if (s2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		                s = EvaluateTailRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s2.getHead()), globals);
		              }
		              break;
		            } 
	            }
	        // s2 is the empty stream only for a wrong argument count. Example: called with two
	        // arguments and exp a SymbolAtom other than CallXOperator, apply returns exp itself.
	        if ((s2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	          // A reference comparison against CallXOperator is checked before the general
	          // SymbolAtom test, so that operator yields the empty stream instead of being
	          // returned.
	          if (exp == SymbolRegistry.CallXOperator) {
	            s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	          } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
	            s = exp;
	          } else {
	            // Reached when exp is neither CallXOperator nor a SymbolAtom. The exception
	            // carries exp.
	            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	          }
	        }
	        return s;
		}    	
	    
	    /// <summary>
	    /// Builds a fresh closure with the same closureid over the given env. null is passed for
	    /// globals, which the constructor does not use.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
	        return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(new QueryClosure2(closureid, env, null));
	    }
	
    	
    }
}

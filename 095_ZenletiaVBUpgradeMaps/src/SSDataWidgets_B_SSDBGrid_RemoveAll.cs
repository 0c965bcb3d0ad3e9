/*
 * Turns one call expression into a nested call tree built from runtime keywords. apply stores the
 * incoming arguments under ExpressionSymbol with MUtils.mmpat. EvaluateBody then reads that
 * expression back, matches it, and evaluates funcall, dot, id and ToResult lookups against the
 * first matching frame. Matching tries two alternatives that EvaluateInterleaved combines. One is
 * a direct dot form with exactly two parts. The other is a call form whose arguments are a dot
 * pair, an empty parameter list and any trailing items. The call form is continued through
 * GenericPromise and GenericInternalFunction objects, and their integer labels are routed back to
 * methods here by call.
 */
namespace Zenletia.VBUpgrade.Maps {
	
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_RemoveAll: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_RemoveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env) : 
				base(env) {
			
			
		}
		
		/// <summary>
		/// Gets an environment from MUtils.mmpat for ExpressionSymbol, args and this.env, then
		/// leaves all further work to EvaluateBody; the exp parameter is not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment  env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateBody(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Takes the head of the value bound under ExpressionSymbol in apply; this is the
			// expression the pattern alternatives below are tried against.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  frames = null;
			// Matching starts from an empty frame, and each successful alternative adds its own
			// bindings to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A no-match is detected by reference against the shared KStream.theEmptyStream, so
			// every failing alternative must return that exact instance. Only the head frame of
			// the stream is used here.
			if (((object) (frames = EvaluateInterleaved(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Adjoining the matched frame makes X visible to the lookups below; both
				// alternatives bind X.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()));
				// Each keyword is looked up once per use, so funcall and innerFuncall both resolve
				// FuncallKeyword in the same env, and the three dot variables all resolve
				// DotKeyword.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  outerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  middleDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  innerFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  firstId = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Each id argument list is cached in a static UpgradeMappings field. On first use
				// a one-element Compound holding a constant with a nil tail is built and stored,
				// and later calls reuse that instance. The same pattern repeats for the other id
				// calls below.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  firstIdArgs = UpgradeMappings.z15981;
				if (((object) firstIdArgs == null)) {
					firstIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z1417, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeMappings.z15981 = firstIdArgs;}
				// This id result becomes the first argument of the inner funcall.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  firstIdResult = firstId.apply(firstIdArgs, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  toResult = env.lookupVariable(SymbolCatalog.ToResult);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  x = env.lookupVariable(SymbolCatalog.XSymbol);
				// ToResult receives a one-element list, built by crossCons of the matched X onto
				// nil.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  toResultValue = toResult.apply(x.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  secondId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  secondIdArgs = UpgradeMappings.m5982;
				if (((object) secondIdArgs == null)) {
					secondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m420, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeMappings.m5982 = secondIdArgs;}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  secondIdResult = secondId.apply(secondIdArgs, null, globals);
				// innerDot takes two arguments in order, ToResult's value and then the second id
				// result: dot(ToResult(X), id(second)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  innerDotResult = innerDot.apply(toResultValue.crossCons(secondIdResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  thirdId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  thirdIdArgs = UpgradeMappings.z15983;
				if (((object) thirdIdArgs == null)) {
					thirdIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m422, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeMappings.z15983 = thirdIdArgs;}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  thirdIdResult = thirdId.apply(thirdIdArgs, null, globals);
				// Builds the innermost call in argument order: funcall(id(first), dot(ToResult(X),
				// id(second)), id(third)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  innerFuncallResult = innerFuncall.apply(firstIdResult.crossCons(innerDotResult.crossCons(thirdIdResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fourthId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  fourthIdArgs = UpgradeMappings.m5392;
				if (((object) fourthIdArgs == null)) {
					fourthIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m424, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeMappings.m5392 = fourthIdArgs;}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fourthIdResult = fourthId.apply(fourthIdArgs, null, globals);
				// Wraps the previous call as dot(innermost call, id(fourth)).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  middleDotResult = middleDot.apply(innerFuncallResult.crossCons(fourthIdResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fifthId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  fifthIdArgs = UpgradeMappings.z16075;
				if (((object) fifthIdArgs == null)) {
					fifthIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z1345, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					UpgradeMappings.z16075 = fifthIdArgs;}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  fifthIdResult = fifthId.apply(fifthIdArgs, null, globals);
				// The returned value has the shape funcall(dot(dot(funcall(id, dot(ToResult(X),
				// id), id), id), id)), where each id takes its own cached one-constant list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  outerDotResult = outerDot.apply(middleDotResult.crossCons(fifthIdResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return funcall.apply(outerDotResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);}
			else {
				// With no matching frame the method returns Compound.nil rather than throwing.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
		}
		
		/// <summary>
		/// Builds the stream of frames for both alternatives. The direct dot form is expanded
		/// immediately. The call form is held in a GenericPromise with label 2, which call routes
		/// to ExpandExpression using the captured exp, starting frame, env and globals. The two
		/// results are combined with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// The starting frame is captured for the promise state, so the deferred alternative
			// begins from the same frame as the immediate one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  prevcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  first = null;
			first = ExpandPairTail(exp, cframe, env, globals);
			return first.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, ((object [])(new object [] {exp, prevcframe, env, globals})))));
		}
		
		/// <summary>
		/// Entry point for the deferred call-form alternative; it forwards unchanged to
		/// ExpandChecked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			return ExpandChecked(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// wfeFunctorCheckExpression yields null when exp is not headed by CallModifier.
			// Otherwise its result is treated as a Compound, and its cdr, the call's argument
			// list, is expanded.
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)) != null)) {
				return ExpandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Requires a non-empty argument list whose first item is a two-part dot form. For each
		/// frame that item yields, ExpandLeftSequence matches the rest of the list through call
		/// label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  headFrames = ExpandPairHead(exp.car, cframe, env, globals);
				// The function state carries the remaining list, env and globals. The frame itself
				// arrives as call's arg, so each frame from the head continues separately.
				return headFrames.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, ((object [])(new object [] {exp.cdr, env, globals})))));}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Matches the call form's second argument, which must exist and be a ParamListModifier
		/// form with no arguments. Every item after it is bound as a segment through call label 0.
		/// Example: for arguments (dot a b), an empty parameter list, c and d, this sees the last
		/// three with frame X=a, Y=b and yields a frame that also binds F to a segment over c and
		/// d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandLeftSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  headFrames = ExpandNilTail(exp.car, cframe, env, globals);
				return headFrames.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, ((object [])(new object [] {exp.cdr, env, globals})))));}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Only a ParamListModifier form with an empty argument list passes; ReturnFrameIfEmpty
			// then hands the incoming frame through unchanged.
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)) != null)) {
				return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// The frame itself is returned as the result stream, as in the binders below. Any leftover
		/// element yields the empty stream instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Uses the same check as ExpandPairTail, but on the call form's first argument; a
			// non-dot argument ends that alternative with no frames.
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)) {
				return BindFirstPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Exactly two parts are required: (dot a b) binds X to a and Y to b. One part or three
			// parts give the empty stream.
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Direct alternative: the whole expression must be a DotModifier form, and its two
			// parts become X and Y through BindSecondPair.
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)) {
				return BindSecondPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Same rule as BindFirstPair, here for the direct dot alternative: X and Y get the
			// first and second parts only when there are exactly two.
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int  label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg) {
			
			// Routes the deferred objects created in this class. Label 2 rebuilds ExpandExpression
			// entirely from the promise state. Labels 1 and 0 take the frame produced so far from
			// arg and the remaining list from state[0]. Any other label returns null.
			switch (label) {
				case 2:
				return ExpandExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
				case 1:
				return ExpandLeftSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				case 0:
				return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));}
			return default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Binds whatever items remain after the empty parameter list. An empty remainder still
			// succeeds, with F covering nil.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			// Wraps the remaining items in a SegmentAtom with a nil tail and binds it to F. This
			// step returns a single frame and has no failing branch.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}

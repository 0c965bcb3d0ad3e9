/*
 * Rewrites a matched VB property form and picks which property processing runs for an object type,
 * using pattern matchers that return a stream of binding frames, or KStream.theEmptyStream when
 * nothing matches. In Evaluate the matchers nest, each one checking one level and passing the rest
 * on through flatmap: EvaluateItem, EvaluateSegmentLoop, EvaluateList, EvaluateTail2,
 * EvaluateBody, EvaluateCheckedTail, EvaluateItems, EvaluateFunctorArgs. Along the way they bind
 * S0, S1, F, X and Y in the frame. Evaluate then rebuilds the form from those bindings.
 * ExecuteAndStore tries three alternative matchers on an object type's complete name and, on the
 * first hit, updates Properties.
 */
namespace Zenletia.VBUpgrade.Evaluation5 {

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

    public partial class ConditionalAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Matches the head of ObjExports against an empty frame and uses only the first result
		/// frame. On a match it rebuilds the list as S0 spliced, then the rewritten VbPropKeyword
		/// form, then S1 spliced. Inside that form, the X argument of the NewKeyword call is
		/// wrapped in a Quotient call with FloatAtom3625. Y and the spliced F follow. With no
		/// match, ObjExports is returned as it is.
		/// </summary>
		public  Flowable Evaluate(Environment env, Globals globals) {
			Sexp tail = env.lookupVariable(MigrationSymbols.ObjExports).getHead();
			Flowable candidates = null;
			Frame attackFrame =(Frame) PairFrame.nil;
			if ((candidates = this.EvaluateItem(tail, attackFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) candidates.getHead());
				Compound sizeTypeArgs;
				// The single-element list holding SizeTypeName is built once and kept in a static
				// cache, so later calls reuse the same Compound.
				if (SExpressionAtoms.CachedCompound11 != null) {
					sizeTypeArgs = SExpressionAtoms.CachedCompound11;
				}
				else {
					sizeTypeArgs = new Compound((Sexp) SExpressionAtoms.SizeTypeName, (Compound) Compound.nil);
					SExpressionAtoms.CachedCompound11 = sizeTypeArgs;
				}
				return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Sexp) SExpressionAtoms.SizeName).crossCons(env.lookupVariable(MigrationSymbols.NewKeyword).apply(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(sizeTypeArgs, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Quotient).apply(env.lookupVariable(MigrationSymbols.X).crossCons(((Sexp) SExpressionAtoms.FloatAtom3625).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Y).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.F).crossAppend(Compound.nil)))).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(Compound.nil))), null, globals);
			}
			else {
				candidates = PairFrame.nil;
				env = env.adjoin((Frame) candidates.getHead());
				return env.lookupVariable(MigrationSymbols.ObjExports);
			}
		}
		
		public  Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only a SegmentAtom is searched; any other value yields no matches.
			if (exp is SegmentAtom) {
				return this.EvaluateSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.EvaluateSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list from left to right for the first position where EvaluateList matches. S0
		/// is bound to a SegmentAtom that runs from iseg to the current position. When a position
		/// fails, the segment's end is moved forward with setEnd. Because the bound atom itself is
		/// changed, S0 always covers exactly the skipped prefix. For (a b c) with a match at c, S0
		/// spans (a b).
		/// </summary>
		public  Flowable EvaluateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame oldbindings = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, segment));
			bool go4 = true;
			while (go4 ? exp != Compound.nil : false) {
				go4 = false;
				Flowable candidates ;
				if ((candidates = this.EvaluateList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// The first match is returned, interleaved with a GenericPromise that captures
					// this position, the start of the segment and the bindings from before S0 was
					// added.
					return  candidates.interleave(new GenericPromise(this, 29, new object[] { exp, iseg, oldbindings, env, globals }));
				}
				else {
					exp = exp.cdr;
					segment.setEnd(exp);
				}
				go4 = true; }
			// Reached only after exp becomes nil, so this always yields KStream.theEmptyStream.
			return  this.EvaluateList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the current position, then continues each resulting frame with
		/// the rest of the list through internal function 28.
		/// </summary>
		public  Flowable EvaluateList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return  this.EvaluateTail2(exp.car, (Frame) cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
			}
			else {
				return  KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.AddRestSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public  Flowable AddRestSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds S1 to everything from exp to the end of the list. The updated frame is
			// returned as a single successful result.
			return (Frame) cframe.addBinding((Binding) new Binding(MigrationSymbols.S1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public  Flowable EvaluateTail2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null return means exp is a call headed by VbPropKeyword; its arguments (cdr)
			// are then matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
				return  this.EvaluateBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return  KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must equal SizeName, and a second argument must exist. That second
		/// argument is matched as the NewKeyword call, and the arguments after it are passed to
		/// internal function 27 for every frame that matches.
		/// </summary>
		public  Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool isInvalid = exp == Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.SizeName);
			if (!isInvalid) {
				exp = exp.cdr;
			}
			else {
				return  KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				return  this.EvaluateCheckedTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			}
			else {
				return  KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.AddSegmentTailBinding(exp, exp, cframe, env, globals);
		}
		
		public  Flowable AddSegmentTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds F to the remaining arguments from exp onward, which become the trailing
			// arguments spliced back in Evaluate.
			return (Frame) cframe.addBinding((Binding) new Binding(MigrationSymbols.F, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public  Flowable EvaluateCheckedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.NewKeyword)) != null) {
				return  this.EvaluateItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return  KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Fails on an empty argument list. Otherwise the first argument must be the TypeAmpersand
		/// form, and the rest go to internal function 26.
		/// </summary>
		public  Flowable EvaluateItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return  this.EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
			}
			else {
				return  KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for exactly two elements and binds them in order to X and Y. For (a b), X
		/// is a and Y is b; (a) and (a b c) both fail.
		/// </summary>
		public  Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = (Frame) cframe.addBinding(new Binding(MigrationSymbols.X,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(MigrationSymbols.Y,(Flowable) exp.car));
				exp = exp.cdr;
				return (Frame) cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand)) != null) {
				return this.ValidateSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument equal to SizeTypeName and adds no bindings. An empty list,
		/// extra arguments or a different argument all fail.
		/// </summary>
		public  Flowable ValidateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil ||  exp.cdr != Compound.nil  || !exp.car.equalp((Sexp) SExpressionAtoms.SizeTypeName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Obtains the complete name of ObjectType from SymbolTable and tests it against three
		/// matchers in order. The first matcher that yields a frame wins and the others are not
		/// tried. Every winning branch does the same thing: it sets Properties to
		/// PerformFsborderstyleProcessing applied to Properties and ObjectType. If none match,
		/// Compound.nil is returned and Properties is left unchanged.
		/// </summary>
		public  Flowable ExecuteAndStore(Environment env, Globals globals) {
			Sexp tail = MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil), null, globals).getHead();
			Flowable candidates = null;
			Frame attackFrame =(Frame) PairFrame.nil;
			if ((candidates = this.ExpandMatchResult(this.MatchThenKeyword(tail, attackFrame, env, globals), env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) candidates.getHead());
				return env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.PerformFsborderstyleProcessing).apply(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil)), null, globals));
			}
			else {
				// The second alternative also feeds each frame from EvaluateWithPromise through
				// internal function 19 before testing for an empty result.
				if ((candidates = this.EvaluateWithPromise(tail, attackFrame, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { env, globals })))!= KStream.theEmptyStream) {
					 env = env.adjoin((Frame) candidates.getHead());
					return env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.PerformFsborderstyleProcessing).apply(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil)), null, globals));
				}
				else {
					if ((candidates = this.EvaluateWithInterleave(tail, attackFrame, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin((Frame) candidates.getHead());
						return env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.PerformFsborderstyleProcessing).apply(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Compound.nil)), null, globals));
					}
					else {
						candidates =(Flowable) PairFrame.nil;
						return Compound.nil;
					}
				}
			}
		}
		
		/// <summary>
		/// Starts with the VbImageName test and interleaves its result with a GenericPromise that
		/// captures the name and the original bindings.
		/// </summary>
		public  Flowable EvaluateWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oldbindings = cframe;
			Flowable candvals = null;
			candvals = this.MatchTokenSeven(exp, (Frame) cframe, env, globals);
			return  candvals.interleave(new GenericPromise(this, 25, new object[] { exp, oldbindings, env, globals }));
		}
		
		/// <summary>
		/// Each MatchToken method compares the whole expression with one name atom using equalp. On
		/// a match the frame is returned unchanged, as a single result; otherwise the result is
		/// empty.
		/// </summary>
		public  Flowable MatchTokenOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VbLabelName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VirtualTextBoxName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VbTextBoxName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VirtualPictureBoxName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VbPictureBoxName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VbLineName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchTokenSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.VbImageName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable RunSequence(Environment env, Globals globals) {
			// Asks SwitchableFeatureManager whether SwFeatureMscomctllib is on and returns the
			// result of that call directly.
			return MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureMscomctllib).crossCons(Compound.nil), null, globals);
		}
		
		public  Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.EvaluateDeferred(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts with MatchWhenKeyword and interleaves its result with a GenericPromise that
		/// captures the expression and the original bindings.
		/// </summary>
		public  Flowable EvaluateDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oldbindings = cframe;
			Flowable candvals = null;
			candvals = this.MatchWhenKeyword(exp, cframe, env, globals);
			return  candvals.interleave(new GenericPromise(this, 17, new object[] { exp, oldbindings, env, globals }));
		}
		
		/// <summary>
		/// Same equality test as the other MatchToken methods, against MsComctlListViewName.
		/// </summary>
		public  Flowable MatchTokenEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) SExpressionAtoms.MsComctlListViewName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
	}
}

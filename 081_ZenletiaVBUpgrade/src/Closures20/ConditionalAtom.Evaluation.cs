/*
 * Rewrites the expression held in the Result variable. It tries a fixed series of pattern matchers
 * against the head of that expression and, on the first match, stores a replacement expression
 * back into Result. Each matcher walks the expression with small helpers that check a functor
 * keyword, test argument counts or literal names, and add bindings to a frame. A failure at any
 * step is signalled by returning the shared empty stream. Some matchers hand the remaining
 * arguments to numbered internal functions through flatmap, and the bindings of a match are merged
 * into the environment before the replacement is built.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ConditionalAtom : ClosureAtom
	{
		
		/// <summary>
		/// Tries four matchers in order and uses only the first that succeeds, so a later form is
		/// tried only when every earlier one returned the empty stream; returns Compound.nil when
		/// none match.
		/// </summary>
		public Flowable EvaluateClauses (Environment env, Globals globals)
		{
			
			// Matching runs against the head of the current Result value, while the rewrites below
			// re-read the whole Result value as their operand.
			Sexp head = env.lookupVariable ((SymbolAtom)UpgradeSymbols.Result).getHead ();
			Flowable matches;
			// The object casts force a reference comparison with the single empty-stream instance,
			// which is how each matcher reports no match.
			if ((object)(matches = CheckFirstForm (head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				
				// Only the first solution frame of the match is adjoined to the environment; any
				// further solutions in the stream are not used.
				env = env.adjoin (matches.getHead ());
				// Builds Funcall applied to Dot applied to the list (Result, Id(ToBitmapName));
				// the Id argument compound is created on first use and kept in CompoundSlot52, so
				// later calls reuse it.
				return env.setVariable ((SymbolAtom)UpgradeSymbols.Result, env.lookupVariable (UpgradeSymbols.KeywordFuncall).apply (env.lookupVariable (UpgradeSymbols.KeywordDot).apply (env.lookupVariable (UpgradeSymbols.Result).crossCons (env.lookupVariable ((SymbolAtom)UpgradeSymbols.KeywordId).apply (VbNameTable.CompoundSlot52 != null ? VbNameTable.CompoundSlot52 : VbNameTable.CompoundSlot52 = new Compound (VbNameTable.ToBitmapName, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil), null, globals));
			}
			
			else
			if ((object)(matches = CheckExtraForm (head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				
				env = env.adjoin (matches.getHead ());
				// Same shape as the first rewrite, except that the Dot target is first cast:
				// Funcall(Dot(Cast(Result, Constructor(DrawingIconType)), Id(ToBitmapName))),
				// reusing the compound cached in slot 52.
				return env.setVariable ((SymbolAtom)UpgradeSymbols.Result, env.lookupVariable (UpgradeSymbols.KeywordFuncall).apply (env.lookupVariable (UpgradeSymbols.KeywordDot).apply (env.lookupVariable (UpgradeSymbols.KeywordCast).apply (env.lookupVariable (UpgradeSymbols.Result).crossCons (env.lookupVariable (UpgradeSymbols.KeywordConstructor).apply (VbNameTable.CompoundSlot46 != null ? VbNameTable.CompoundSlot46 : VbNameTable.CompoundSlot46 = new Compound (VbNameTable.DrawingIconType, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable ((SymbolAtom)UpgradeSymbols.KeywordId).apply (VbNameTable.CompoundSlot52 != null ? VbNameTable.CompoundSlot52 : VbNameTable.CompoundSlot52 = new Compound (VbNameTable.ToBitmapName, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil), null, globals));
			}
			
			else
			if ((object)(matches = CheckPredicateForm (head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				// Replaces Result with Cast(Result, Constructor(DrawingImageType)); the
				// constructor argument is cached in CompoundSlot45.
				env = env.adjoin (matches.getHead ());
				return env.setVariable ((SymbolAtom)UpgradeSymbols.Result, env.lookupVariable (UpgradeSymbols.KeywordCast).apply (env.lookupVariable (UpgradeSymbols.Result).crossCons (env.lookupVariable (UpgradeSymbols.KeywordConstructor).apply (VbNameTable.CompoundSlot45 != null ? VbNameTable.CompoundSlot45 : VbNameTable.CompoundSlot45 = new Compound (VbNameTable.DrawingImageType, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals));
			}
			
			else
			if ((object)(matches = EvaluateClauseList (head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				// Reached only when the predicate form failed, although both matchers begin with
				// the same call and Id checks; they differ only in the numbered continuations they
				// pass to flatmap.
				env = env.adjoin (matches.getHead ());
				// BuildResult logs a warning and then returns the same cast form as the predicate
				// branch.
				return env.setVariable ((SymbolAtom)UpgradeSymbols.Result, BuildResult (env, globals));
			}
			
			else
			{
				
				matches = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Emits a warning through LogEwi, then returns Cast(Result,
		/// Constructor(DrawingImageType)), identical to the predicate branch's rewrite.
		/// </summary>
		public Flowable BuildResult (Environment env, Globals globals)
		{
			// forceAllSolutions drives every solution of the logging call here, so the warning is
			// produced before the result is built.
			env.lookupVariable (UpgradeSymbols.LogEwi).apply (env.lookupVariable (UpgradeSymbols.LogmPossibleResourceCastException).crossCons (Compound.nil), null, globals).forceAllSolutions ();
			return env.lookupVariable (UpgradeSymbols.KeywordCast).apply (env.lookupVariable (UpgradeSymbols.Result).crossCons (env.lookupVariable (UpgradeSymbols.KeywordConstructor).apply (VbNameTable.CompoundSlot45 != null ? VbNameTable.CompoundSlot45 : VbNameTable.CompoundSlot45 = new Compound (VbNameTable.DrawingImageType, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// Matches a call expression and passes its argument list, without the functor, to
		/// ExpandClauses.
		/// </summary>
		public Flowable EvaluateClauseList (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordCall))) {
				return ExpandClauses (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable ExpandClauses (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound.nil)) {
				// The first argument must match EvaluateSymbolForm; each frame it yields goes to
				// internal function 26 with the remaining arguments, so the rest of the pattern is
				// matched once per frame.
				return EvaluateSymbolForm (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 26, new object[] { exp.cdr, env, globals }));
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains; for example (x) is matched, while () or
		/// (x y) yield the empty stream.
		/// </summary>
		public Flowable SingleClauseOrEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == (Compound.nil) || exp.cdr != (Compound.nil)) {
				return ((Flowable)(KStream.theEmptyStream));
			} else {
				return EvaluateSingleClause (exp.car, cframe, env, globals);
			}
			
		}
		
		/// <summary>
		/// Accepts only a Plus expression and matches its operands as a list.
		/// </summary>
		public Flowable EvaluateSingleClause (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordPlus))) {
				return ExpandSingleTerms (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable ExpandSingleTerms (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound.nil)) {
				// The first operand must be a valinarray form accepted by CheckTwoTermForm;
				// internal function 25 continues with the remaining operands for each resulting
				// frame.
				return CheckTwoTermForm (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 25, new object[] { exp.cdr, env, globals }));
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Binds Rest to the entire list, consuming nothing.
		/// </summary>
		public Flowable BindWholeSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding (exp, exp, cframe, env, globals);
		}

		
		public Flowable AddSegmentBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest becomes a segment from exp to the end of the list; the frame returned by
			// addBinding is itself the successful result.
			return cframe = cframe.addBinding (new Binding (UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable CheckTwoTermForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordValinarray))) {
				return BindTwoTerms (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Requires exactly two arguments: for (valinarray a v) the list (a v) binds Array to a and
		/// Value to v, while one or three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoTerms (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (UpgradeSymbols.Array, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (UpgradeSymbols.Value, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Accepts only an Id expression and checks its arguments with RequireSingleSymbol.
		/// </summary>
		public Flowable EvaluateSymbolForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordId))) {
				return RequireSingleSymbol (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable RequireSingleSymbol (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one argument equal under equalp to
			// ResourceManagerGetObjectName; the frame comes back unchanged because a literal adds
			// no binding.
			if (!(exp == (Compound.nil) || exp.cdr != (Compound.nil) || !exp.car.equalp (VbNameTable.ResourceManagerGetObjectName))) {
				return cframe;
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Opens like EvaluateClauseList by matching a call and walking its arguments one at a
		/// time.
		/// </summary>
		public Flowable CheckPredicateForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordCall))) {
				return ExpandPredicateTerms (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable ExpandPredicateTerms (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound.nil)) {
				// After the first argument matches the Id form, continuation 24 receives the
				// remaining arguments with each frame.
				return EvaluateRemainderForm (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 24, new object[] { exp.cdr, env, globals }));
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable EvaluateLeadingTerm (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as SingleClauseOrEmpty, leading here to the Plus form whose
			// first operand is checked.
			if (exp == (Compound.nil) || exp.cdr != (Compound.nil)) {
				return ((Flowable)(KStream.theEmptyStream));
			} else {
				return EvaluateFormTail (exp.car, cframe, env, globals);
			}
			
		}
		
		public Flowable EvaluateFormTail (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordPlus))) {
				return CheckFormHead (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable CheckFormHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first operand must equal BmpExtension; it is dropped and the remaining operands
			// are bound as Rest. For (BmpExtension x y), Rest is the segment (x y); with
			// BmpExtension alone, Rest covers nil.
			if (!(exp == (Compound.nil) || !exp.car.equalp (VbNameTable.BmpExtension))) {
				exp = exp.cdr;
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
			return AddRemainderBinding (exp, exp, cframe, env, globals);
		}
		
		public Flowable AddRemainderBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same check as EvaluateSymbolForm: an Id form with a single ResourceManagerGetObjectName
		/// argument.
		/// </summary>
		public Flowable EvaluateRemainderForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordId))) {
				return ValidateNoExtraTerms (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable ValidateNoExtraTerms (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == (Compound.nil) || exp.cdr != (Compound.nil) || !exp.car.equalp (VbNameTable.ResourceManagerGetObjectName))) {
				return cframe;
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		/// <summary>
		/// Matcher for the icon-cast rewrite; it opens with the same call check as the others but
		/// continues through internal function 23.
		/// </summary>
		public Flowable CheckExtraForm (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, UpgradeSymbols.KeywordCall))) {
				return ExpandExtraTerms (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable ExpandExtraTerms (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != (Compound.nil)) {
				// EvaluateExtraTermForm is matched against the first argument, and each frame it
				// yields goes to continuation 23 with the remaining arguments.
				return EvaluateExtraTermForm (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 23, new object[] { exp.cdr, env, globals }));
			} else {
				return ((Flowable)(KStream.theEmptyStream));
			}
			
		}
		
		public Flowable EvaluateHeadTerm (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a one-element list and matches its only element with EvaluateHeadForm.
			if (exp == (Compound.nil) || exp.cdr != (Compound.nil)) {
				return ((Flowable)(KStream.theEmptyStream));
			} else {
				return EvaluateHeadForm (exp.car, cframe, env, globals);
			}
			
		}
	}
}

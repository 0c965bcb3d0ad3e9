/*
 * Compiled pattern-matching and evaluation steps for a Kablok closure, split between two styles of
 * method. The segment matchers (EvaluateSegments, MatchSegments) try each split point of a list in
 * turn and hand each split to single-element checks that bind pattern variables into a Frame. The
 * remaining methods read and write variables in the shared Environment, apply looked-up functions
 * to lists built with crossCons, and branch on whether a result's head is Globals.FALSE. Order
 * matters in those methods: every defineVariable or setVariable is forced with forceAllSolutions
 * before a later step reads the variable it wrote.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {

	public partial class ControlForm: ClosureAtom {

		/// <summary>
		/// Defines m82614, then sets z182411 and z182413, then builds the result from them. Each
		/// write is forced straight away because the later lookups of m82614, z182411 and z182413
		/// depend on it. The first element passed to m82378 is z182357 when m82382's head is
		/// Globals.FALSE, otherwise z182379. The final call passes m82430 a list of: the m82378
		/// result, the m82616 result, z182411, and then z182413 joined on as the list's tail by
		/// crossAppend.
		/// </summary>
		public Flowable EvaluateFixpoint (Environment env, Globals globals) {
			((Sexp)env.defineVariable (SymbolCatalog.m82614, env.lookupVariable (SymbolCatalog.m82378).apply (((object)env.lookupVariable (SymbolCatalog.m82382).getHead () == (object)Globals.FALSE? env.lookupVariable (SymbolCatalog.z182357): env.lookupVariable (SymbolCatalog.z182379)).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.m82640).apply (env.lookupVariable (SymbolCatalog.z182475).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions (); 
			env.setVariable (SymbolCatalog.z182411, env.lookupVariable (SymbolCatalog.z182615)).forceAllSolutions (); 
			env.setVariable (SymbolCatalog.z182413, env.lookupVariable (SymbolCatalog.m82604).apply (env.lookupVariable (SymbolCatalog.z182475).crossCons (env.lookupVariable (SymbolCatalog.ResultKey).apply (env.lookupVariable (SymbolCatalog.m82614).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions (); 
			return env.lookupVariable (SymbolCatalog.m82430).apply (env.lookupVariable (SymbolCatalog.m82378).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.z182475).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.m82616).apply (env.lookupVariable (SymbolCatalog.z182413).crossAppend ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.z182411).crossCons (env.lookupVariable (SymbolCatalog.z182413).crossAppend ((Flowable)Compound.nil)))), (Flowable)null, globals); 
		} 

		/// <summary>
		/// Succeeds only when exp is a form headed by ParseKey. It then matches the form's
		/// arguments (its cdr) as a body. Any other shape yields the empty stream, meaning no
		/// solutions.
		/// </summary>
		public Flowable EvaluateArguments (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolCatalog.ParseKey)) != null) {
				return EvaluateBody (((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// The whole list is both the segment start and the first split position, so the segment
		/// begins empty.
		/// </summary>
		public Flowable EvaluateBody (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			return EvaluateSegments (exp, exp, cframe, env, globals); 
		} 

		/// <summary>
		/// The segment bound to m82488 runs from iseg up to, but not including, the current exp.
		/// For (a b): the segment () with rest (a b) fails in EvaluateSingle because two elements
		/// remain. The end then moves to (b), so the segment is (a) and the rest (b) goes on to
		/// EvaluateBinding.
		/// </summary>
		public Flowable EvaluateSegments (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			// Keeps the frame from before the segment binding, so the resumed search can rebind
			// m82488 on top of it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  osf0 = cframe;
			Flowable score = null;
			SegmentAtom r = new SegmentAtom (iseg, exp);
			// The binding holds the SegmentAtom object r itself. So r.setEnd further down also
			// changes the segment this frame sees.
			cframe = cframe.addBinding (new Binding (SymbolCatalog.m82488, (Flowable)r));
			while (!((object)exp == (object)Compound.nil)) {
				// On the first split that yields solutions, those solutions are returned
				// interleaved with a promise. The promise is given the current position, the
				// segment start and the saved frame, so later splits are searched lazily rather
				// than up front.
				if (!((object)(score = EvaluateSingle (exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
					return score.interleave (
					new Zenletia.Kablok.Runtime.utils.GenericPromise (this,17,exp, iseg, osf0, env, globals)); 
				} 
				exp = exp.cdr;
				r.setEnd (exp);
			} 
			return EvaluateSingle (exp, cframe, env, globals); 
		} 

		public Flowable EvaluateSingle (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			// Passes only when exp holds exactly one element: it must be non-nil and have a nil
			// cdr. Nil or longer lists give the empty stream.
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				return EvaluateBinding (exp.car, cframe, env, globals); 
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Only a form headed by m82478 gets through to BindSingleVariable2; the form's argument
		/// list (its cdr) is passed on.
		/// </summary>
		public Flowable EvaluateBinding (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolCatalog.m82478)) != null) {
				return BindSingleVariable2 (((Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Needs exactly three arguments. Only the second is bound, to z182475. The first and third
		/// are stepped over without inspection. On success the extended frame itself is returned as
		/// the solution.
		/// </summary>
		public Flowable BindSingleVariable2 (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			if (((Flowable)exp).Length () == 3) {
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.z182475, (Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} 

		/// <summary>
		/// Starts from an empty PairFrame, not from a caller's frame. It binds z182607 only when
		/// exp has exactly one element.
		/// </summary>
		public Flowable BuildFrame (Compound exp, Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))) {
				frame = frame.addBinding (new Binding (SymbolCatalog.z182607, (Flowable)exp.car));
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Stores in m82606 the result of m82388 applied to (z182607 z182533). If m82600 of m82606
		/// has a head other than Globals.FALSE, the result is nil. Otherwise EvaluateTail runs, and
		/// it relies on m82606 being already defined here.
		/// </summary>
		public Flowable EvaluateIfPresent (Environment env, Globals globals) {
			((Sexp)env.defineVariable (SymbolCatalog.m82606, env.lookupVariable (SymbolCatalog.m82388).apply (env.lookupVariable (SymbolCatalog.z182607).crossCons (env.lookupVariable (SymbolCatalog.z182533).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions (); 
			return env.lookupVariable (SymbolCatalog.m82600).apply (env.lookupVariable (SymbolCatalog.m82606).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).getHead () != (object)Globals.FALSE? Compound.nil: EvaluateTail (env, globals); 
		} 

		/// <summary>
		/// Follows the same pattern as EvaluateFixpoint, with these differences. m82614 is copied
		/// from m82606, z182413 is the ResultKey result taken directly, and z182607 replaces
		/// z182475 in the dotted pair handed to m82378.
		/// </summary>
		public Flowable EvaluateTail (Environment env, Globals globals) {
			((Sexp)env.defineVariable (SymbolCatalog.m82614, env.lookupVariable (SymbolCatalog.m82606))).forceAllSolutions (); 
			env.setVariable (SymbolCatalog.z182411, env.lookupVariable (SymbolCatalog.z182615)).forceAllSolutions (); 
			env.setVariable (SymbolCatalog.z182413, env.lookupVariable (SymbolCatalog.ResultKey).apply (env.lookupVariable (SymbolCatalog.m82614).crossCons ((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions (); 
			return env.lookupVariable (SymbolCatalog.m82430).apply (env.lookupVariable (SymbolCatalog.m82378).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.z182607).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.m82616).apply (env.lookupVariable (SymbolCatalog.z182413).crossAppend ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.z182411).crossCons (env.lookupVariable (SymbolCatalog.z182413).crossAppend ((Flowable)Compound.nil)))), (Flowable)null, globals); 
		} 

		/// <summary>
		/// Needs exactly two elements. It binds the first to z182607 and the second to m82608, in a
		/// fresh frame.
		/// </summary>
		public Flowable BuildPairFrame (Compound exp, Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Flowable)exp).Length () == 2) {
				frame = frame.addBinding (new Binding (SymbolCatalog.z182607, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding (new Binding (SymbolCatalog.m82608, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Computes m82606 the same way as EvaluateIfPresent. If m82600's head is Globals.FALSE,
		/// the result is ResultKey applied to m82606. Otherwise it is the value bound to m82608.
		/// </summary>
		public Flowable SelectBranch (Environment env, Globals globals) {
			((Sexp)env.defineVariable (SymbolCatalog.m82606, env.lookupVariable (SymbolCatalog.m82388).apply (env.lookupVariable (SymbolCatalog.z182607).crossCons (env.lookupVariable (SymbolCatalog.z182533).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions (); 
			return env.lookupVariable (SymbolCatalog.m82600).apply (env.lookupVariable (SymbolCatalog.m82606).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).getHead () == (object)Globals.FALSE? env.lookupVariable (SymbolCatalog.ResultKey).apply (env.lookupVariable (SymbolCatalog.m82606).crossCons ((Flowable)Compound.nil), (Flowable)null, globals): env.lookupVariable (SymbolCatalog.m82608);
		} 

		/// <summary>
		/// First forces the m82552 call on (z182379 m82596 TRUE) for its effect. When the m82600
		/// test, flatmapped through internal function 16, has a head other than Globals.FALSE, a
		/// second test on z182381 picks which z182425 call to build. Otherwise the result is nil.
		/// In both z182425 branches, setVariable runs while the argument list is being built, so
		/// m82410 is assigned and that result goes to m82426.
		/// </summary>
		public Flowable EvaluateAlternatives (Environment env, Globals globals) {
			env.lookupVariable (SymbolCatalog.m82552).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons (env.lookupVariable (SymbolCatalog.m82596).crossCons (((Sexp)Globals.TRUE).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions (); 
			return env.lookupVariable (SymbolCatalog.m82600).apply (env.lookupVariable (SymbolCatalog.m82602).apply (env.lookupVariable (SymbolCatalog.m82594).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).flatmap (
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,16,env, globals)).getHead () != (object)Globals.FALSE? (env.lookupVariable (SymbolCatalog.z182381).apply (env.lookupVariable (SymbolCatalog.z182597).crossCons (((Sexp)KnownSymbols.EmptyString).crossCons ((Flowable)Compound.nil)), (Flowable)null, globals).getHead () != (object)Globals.FALSE?
			env.lookupVariable (SymbolCatalog.z182425).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons (env.lookupVariable (SymbolCatalog.m82426).apply (env.setVariable (SymbolCatalog.m82410, env.lookupVariable (SymbolCatalog.z182379)).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.z182427).crossCons (env.lookupVariable (SymbolCatalog.m82378).apply (env.lookupVariable (SymbolCatalog.m82428).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.z182379).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals).crossCons ((Flowable)Compound.nil)))), (Flowable)null, globals):
			env.lookupVariable (SymbolCatalog.z182425).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons (env.lookupVariable (SymbolCatalog.m82426).apply (env.setVariable (SymbolCatalog.m82410, env.lookupVariable (SymbolCatalog.m82378).apply (env.lookupVariable (SymbolCatalog.z182597).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.z182357).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals)).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons (env.lookupVariable (SymbolCatalog.z182427).crossCons (env.lookupVariable (SymbolCatalog.m82378).apply (env.lookupVariable (SymbolCatalog.z182597).crossCons (((Sexp)KnownSymbols.DotSeparator).crossCons (env.lookupVariable (SymbolCatalog.z182357).crossCons ((Flowable)Compound.nil))), (Flowable)null, globals).crossCons ((Flowable)Compound.nil)))), (Flowable)null, globals)): Compound.nil;
		} 

		/// <summary>
		/// Symbolic input cannot be reduced and throws. Globals.FALSE is replaced by the m82600
		/// result, flatmapped through internal function 15. Any other value is returned unchanged.
		/// </summary>
		public Flowable ReduceCondition2 (Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP ()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			} 
			if ((object)arg == (object)Globals.FALSE) {
				return env.lookupVariable (SymbolCatalog.m82600).apply (env.lookupVariable (SymbolCatalog.z182601).apply (env.lookupVariable (SymbolCatalog.z182379).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).crossCons ((Flowable)Compound.nil), (Flowable)null, globals).flatmap (
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this,15,env, globals)); 
			} else {
				return arg;
			} 
		} 

		/// <summary>
		/// Symbolic input throws. For Globals.FALSE the code returns Globals.FALSE, the same object
		/// it was given. Every other value comes back unchanged, so a non-symbolic input is never
		/// transformed.
		/// </summary>
		public Flowable ReduceToBoolean (Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP ()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			} 
			if ((object)arg == (object)Globals.FALSE) {
				return Globals.FALSE;
			} else {
				return arg;
			} 
		} 

		/// <summary>
		/// Matches the head of m82360 as a segment, starting from an empty frame. Only emptiness is
		/// tested, so at most the first solution needs to be produced, and any frame it binds is
		/// thrown away.
		/// </summary>
		public Flowable IsSatisfiable (Environment env, Globals globals) {
			Sexp frame0 = env.lookupVariable (SymbolCatalog.m82360).getHead ();
			Flowable rtv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)(rtv = TryMatchSegment (frame0, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
				return Globals.TRUE;
			} else {
				return Globals.FALSE;
			} 
		} 

		/// <summary>
		/// Anything other than a SegmentAtom yields no solutions. A SegmentAtom is matched on the
		/// list returned by its segmentValue.
		/// </summary>
		public Flowable TryMatchSegment (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchSegment (((Sexp)(SegmentAtom)(object)exp).segmentValue (), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable MatchSegment (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			return MatchSegments (exp, exp, cframe, env, globals); 
		} 

		/// <summary>
		/// Uses the same split-point search as EvaluateSegments. The difference is that the segment
		/// is bound to z182309 and each remaining tail is passed to EvaluateApplication. osf1 keeps
		/// the pre-binding frame for the promise that resumes later splits.
		/// </summary>
		public Flowable MatchSegments (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  osf1 = cframe;
			Flowable score = null;
			SegmentAtom r = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolCatalog.z182309, (Flowable)r));
			while (!((object)exp == (object)Compound.nil)) {
				if (!((object)(score = EvaluateApplication (exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
					return score.interleave (
					new Zenletia.Kablok.Runtime.utils.GenericPromise (this,14,exp, iseg, osf1, env, globals)); 
				} 
				// Moves the split one element right; setEnd grows the bound segment so it covers
				// the element just skipped.
				exp = exp.cdr;
				r.setEnd (exp);
			} 
			return EvaluateApplication (exp, cframe, env, globals); 
		} 
	} 
}

/*
 * Matches list expressions against a nested pattern by backtracking, returning streams of binding
 * frames in which KStream.theEmptyStream means no match. Functor checks through WfeHelper gate
 * each level: a PercentModuleAtom form whose arguments are scanned, a PercentPublicAtom form that
 * must have no arguments, and a PercentClassAtom form reached through a SegmentAtom. The scan
 * methods walk each split point of a list, bind the prefix as a segment, test the next element,
 * and interleave the first success with a deferred GenericPromise. Element matches are chained
 * through flatmap into GenericInternalFunction continuations that carry the rest of the list, env
 * and globals. Bind methods add one binding and return the extended frame, which is itself the
 * Flowable result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq{
    public partial class AmbClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// Binds S2Atom to a segment built from exp and Compound.nil, so it covers all of exp from
        /// that point; iseg, env and globals are not read, and no test is made, so this step cannot
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
		/// <summary>
		/// Runs the PercentModuleAtom functor match on exp and hands each resulting frame to a
		/// GenericInternalFunction built from this object, an index and the captured exp, env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			matchResult = this.MatchWhenFunctor(exp, cframe, env, globals);
			return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new System.Object[]{exp, env, globals}));
}
		/// <summary>
		/// Binds SafeClassAtom to exp exactly as given, with no test, and returns the extended
		/// frame; env and globals are unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeClassAtom, exp));
			return cframe;
}
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not a form headed by the requested
		/// atom, and that case returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhenFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp is overwritten with the helper's result, so the cast below relies on a non-null
			// result being a Compound; its cdr holds the form's arguments.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentModuleAtom)) != null ){
				return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Starts the split scan with iseg and exp both at the argument list, so the first prefix
		/// segment bound in MatchElements starts and ends at the same cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchElements(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Scans split points of the list: for each position it binds AttsAtom to the prefix
		/// segment and tries MatchHead on the remainder. With (a b c), position (a b c) has an
		/// empty prefix and tries a; on failure position (b c) has prefix a and tries b; then (c)
		/// with prefix a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// tempcframe keeps the frame reference taken before the AttsAtom binding is added; it
			// is the one handed to the deferred promise.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			// A single SegmentAtom object is built here, with iseg as its start and exp as its
			// end, and is reused across the loop instead of being rebuilt at each position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// cframe is reassigned, so every MatchHead call in the loop receives the frame that
			// holds this AttsAtom binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AttsAtom,  tmpseg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Success is detected by reference inequality with the shared theEmptyStream
				// instance, so any non-empty result stops the loop at this position.
				if((matchResult = this.MatchHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// interleave merges the results found here with the stream the GenericPromise
					// yields; the promise captures the current position, iseg, tempcframe, env and
					// globals.
					return matchResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				// Advancing exp one cell and moving tmpseg's end to it keeps the prefix segment
				// one element longer at each step.
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// The loop only exits once exp is Compound.nil, and MatchHead on nil returns the empty
			// stream, so reaching this line means no position matched.
			return MatchHead(exp, cframe, env, globals);
}
		/// <summary>
		/// Binds the list head under SafeClassNameAtom, filters that frame through
		/// ResolveMatchResult, then hands each surviving frame to a continuation carrying exp.cdr,
		/// env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindHead always returns a non-empty frame, so whether this element passes is
				// decided entirely by ResolveMatchResult.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = ResolveMatchResult(BindHead(exp.car, cframe, env, globals), env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				// An empty list has no head to bind, so this branch reports failure.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Matches the list head as a PercentPublicAtom form with no arguments, then chains each
		/// resulting frame into a continuation holding exp.cdr, env and globals; an empty list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = MatchNamedFunctor(exp.car, cframe, env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Binds the whole of exp under DeclsAtom by delegating with exp as both arguments; the
		/// second copy is ignored by BindNilSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindNilSegment(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Binds DeclsAtom to a segment from exp to Compound.nil; iseg, env and globals are not
		/// read, and the step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNilSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclsAtom,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
		/// <summary>
		/// Accepts only a form headed by PercentPublicAtom and passes its argument list to
		/// MatchEnd; any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentPublicAtom)) != null ){
				return MatchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Succeeds only when nothing is left. For example, a form with the head alone has a nil
		/// cdr and returns cframe, while a form with one extra argument x gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Filters a candidate frame by evaluating the EqualQueryAtom procedure in an environment
		/// extended with that frame. An empty result or a singleton FALSE rejects it, any other
		/// singleton keeps the frame unchanged, and a larger stream is flatmapped against the
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Returning early keeps the Frame cast below from being applied to the empty stream; a
			// non-empty matchresult here comes from BindHead and is a Frame.
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			// adjoin puts the candidate frame in front of env, so the lookups in ApplyCrossProduct
			// see the SafeClassNameAtom value just bound.
			value = this.ApplyCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
			else
			{
				// A single result is read as a truth value: the Globals.FALSE instance rejects the
				// frame and any other single value accepts it.
				if(value.isSingletonStream()){
					// The test is by reference, so only the shared Globals.FALSE object counts as
					// false here.
					if(value == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
					else{
						// The original frame is returned rather than the predicate's value, so the
						// caller keeps chaining on bindings, not on a boolean.
						value = matchresult;
}
}
				else{
					// With several results, each one is handed to a GenericInternalFunction that
					// also captures matchresult.
					value = value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new System.Object[]{matchresult}));
}
}
			return value;
}
		/// <summary>
		/// Looks up EqualQueryAtom, SafeClassNameAtom and UnsafeClassNameAtom in env. It builds a
		/// two-item argument list with crossCons, the SafeClassNameAtom value first and the
		/// UnsafeClassNameAtom value second, ending in Compound.nil, and applies the procedure to
		/// it with a null second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.SafeClassNameAtom).crossCons(env.lookupVariable(Symbols.UnsafeClassNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
		/// <summary>
		/// Binds SafeClassNameAtom to the list element and returns the extended frame; no test is
		/// made here, because ResolveMatchResult does the checking.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeClassNameAtom, exp));
			return cframe;
}
		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue list is scanned, and any other Sexp
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Starts the segment scan with iseg and exp both at the segment's list, so the first
		/// S1Atom prefix starts and ends at the same cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchSegmentElements(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Same split scan as MatchElements, but binds the prefix under S1Atom and tries
		/// MatchSegmentHead at each position. Its promise also captures the frame from before the
		/// S1Atom binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom,  tmpseg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Stops at the first position whose head match is non-empty, judged by reference
				// against theEmptyStream.
				if((matchResult = MatchSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					return matchResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				// Moving the end of the single tmpseg object keeps the S1Atom prefix in step with
				// the scan position.
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// exp is Compound.nil here, so MatchSegmentHead returns the empty stream and the scan
			// fails.
			return MatchSegmentHead(exp, cframe, env, globals);
}
		/// <summary>
		/// Matches the head as a PercentClassAtom term and chains each frame into a continuation
		/// with exp.cdr, env and globals. Unlike MatchHead, no ResolveMatchResult filter is applied
		/// at this level.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = MatchSegmentTerm(exp.car, cframe, env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Binds S2Atom to the whole of exp by passing exp as both arguments; the second copy is
		/// unused downstream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.BindSegmentAtom(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Adds an S2Atom binding to a segment from exp to Compound.nil and returns the extended
		/// frame, the same binding BindSegment makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
		/// <summary>
		/// Runs the PercentClassAtom match on exp, then hands each resulting frame to a
		/// continuation that captures exp itself, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			matchResult = this.MatchSegmentFunctor(exp, cframe, env, globals);
			return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new System.Object[]{exp, env, globals}));
}
		/// <summary>
		/// Binds SafeClassAtom to exp without any test, as BindValue does, so it never produces the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeClassAtom, exp));
			return cframe;
}
		/// <summary>
		/// A form headed by PercentClassAtom has its argument list scanned by MatchSegmentBody;
		/// anything else fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentClassAtom)) != null ){
				return MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Starts the argument scan with iseg and exp both at the first argument cell, giving an
		/// empty initial AttsAtom prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Same split scan as MatchElements, binding the prefix under AttsAtom and trying
		/// MatchSegmentStep at each position. The binding is added on a frame that may already hold
		/// S1Atom from the enclosing segment scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AttsAtom,  tmpseg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first position with a non-empty step result ends the loop, and that result
				// is interleaved with the deferred promise.
				if((matchResult = MatchSegmentStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					return matchResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				// Advancing exp and moving tmpseg's end together keeps the AttsAtom prefix exactly
				// the cells that have been skipped.
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchSegmentStep returns the empty stream.
			return MatchSegmentStep(exp, cframe, env, globals);
}
		/// <summary>
		/// Passes the head through BindExpressionValue and RetryOnFailure, then chains each
		/// resulting frame into a continuation with exp.cdr, env and globals; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = RetryOnFailure(BindExpressionValue(exp.car, cframe, env, globals), env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Applies EvaluateSecondForm to the head and chains each resulting frame into a
		/// continuation holding exp.cdr, env and globals. Nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = EvaluateSecondForm(exp.car, cframe, env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Like MatchAlternative, but the head goes through EvaluateFirstForm before the rest of
		/// the list is chained.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = EvaluateFirstForm(exp.car, cframe, env, globals);
				return matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[]{exp.cdr, env, globals}));
}
			else			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
		/// <summary>
		/// Binds DeclsAtom to the whole of exp by passing exp as both arguments to
		/// BindNilAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.BindNilAlternative(exp, exp, cframe, env, globals);
}
		/// <summary>
		/// Adds a DeclsAtom binding to a segment from exp to Compound.nil and returns the frame;
		/// iseg, env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNilAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclsAtom,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
}
}

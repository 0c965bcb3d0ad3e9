/*
 * Implements four closure bodies for an interpreted pattern-matching language, chosen by the id
 * given at construction. Ids 3 and 1 accept exactly one argument and yield the success frame, id 2
 * looks up a value for a key, and id 0 tests whether a key is present. The lookup and contains
 * paths both bind Key and apply the function bound to Lookup to the Table and Key variables. They
 * then match the returned expression as (Lookup segment key) against a list of six-field entries.
 * Matching is lazy: each step returns a stream of frames, and later steps are saved as numbered
 * labels with a state array that call runs on demand.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	/// <summary>
	/// A closure whose behaviour is fixed by closureid: apply picks the argument matcher and body
	/// for that id, and call resumes the delayed matching steps that the searches schedule. Labels
	/// 5, 4 and 3 belong to the lookup search, and labels 2, 1 and 0 to the contains search.
	/// </summary>
	[global::System.Serializable]
	public class EntryLookupClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Argument matcher for id 3. It succeeds only when args holds exactly one element and
		/// binds nothing, so a match yields an empty frame. For args (x) it returns PairFrame.nil.
		/// For () or (x y) it returns theEmptyStream, which apply treats as a mismatch.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuccessArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reads as: exp is not nil and exp.cdr is nil, that is, a list of exactly one element.
			// The element itself is never inspected.
			if (!((global::System.Object)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				return aframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3. It ignores the adjoined environment and always returns
		/// Keywords.SuccessFrame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSuccess(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return Keywords.SuccessFrame;
		}
		/// <summary>
		/// Argument matcher for id 2. With exactly one argument it returns a fresh frame binding
		/// Key to that argument, so EvalLookup can read it from the adjoined environment. Any other
		/// argument count gives theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((global::System.Object)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				// The argument is bound as it stands, without evaluation: for args (k) the frame
				// holds Key = k.
				aframe = aframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				return aframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2. env already contains the frame from MatchLookupArgs, so Key is visible to
		/// LookupValue.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLookup(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return LookupValue(env,globals);
		}
		/// <summary>
		/// Finds the value stored for Key by calling the Lookup function and pattern matching its
		/// reply. It returns the Value bound in the head frame of the match. When the matcher
		/// returns theEmptyStream it returns Keywords.SuccessFrame; that happens when the reply has
		/// the wrong shape or holds no entry whose key equals the reply's key.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Builds the argument list (Table Key) from the current bindings of Table and Key,
			// applies the function bound to Lookup with a null expression, and keeps only the head
			// of the result stream as the expression to match.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp appl = env.lookupVariable(SymbolCatalog.Lookup).apply(env.lookupVariable(SymbolCatalog.Table).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vals = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame. The result is compared by reference with
			// theEmptyStream, so any other stream counts as a match.
			if (!((global::System.Object)(vals = MatchLookupResult(appl, aframe, env, globals)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				// Adjoining the head frame makes that entry's Key, Value, Prefix and Rest bindings
				// visible, so the Value lookup on the next line finds the entry's field.
				env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(vals.getHead())));
				return env.lookupVariable(SymbolCatalog.Value);
			}
			vals = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reached only when the match failed, so the caller gets SuccessFrame instead of a
			// value.
			return Keywords.SuccessFrame;
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null unless exp is headed by the Lookup symbol. On
		/// success, the argument list after the functor goes to MatchLookupResultArgs. Otherwise
		/// the result is theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupResult(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.Lookup)))) == (global::System.Object)(null))) {
				return MatchLookupResultArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the reply's arguments against the shape (segment key). The first element is
		/// searched for an entry, and each frame from that search is then checked against the
		/// remaining elements by CheckLookupKey. An empty list gives theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupResultArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fromCar = MatchLookupSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
				// The delayed call targets this instance, so it comes back to this object's call
				// method.
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
				// Label 5 makes call route each frame to CheckLookupKey. The state array holds
				// what that call reads, in order: the remaining arguments, env and globals.
				int current_label = 5;
				global::System.Object[] current_state = new global::System.Object[]{exp.cdr, env, globals};
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val;
				// flatmap passes each frame from the segment search as arg to the delayed call, so
				// key checking runs per candidate frame.
				ret_val = fromCar.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
				return ret_val;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a candidate frame only if the remaining arguments are exactly one element and
		/// that element is equalp to the Key that BindLookupEntryFields bound in the frame. For
		/// remaining (k) and a frame with Key = k, it returns the frame unchanged. For (), for (k
		/// extra) or for a different key, it returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLookupKey(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
			// The || chain short-circuits, so the Key binding is read only after the list is known
			// to have exactly one element. Frames reaching here carry Key from
			// BindLookupEntryFields.
			if (!(((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) != (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !c.getBinding(SymbolCatalog.Key).firstValue().equalp(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))))) {
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted as the first reply argument, and its segmentValue list is
		/// searched. Any other expression yields theEmptyStream, and LookupValue then returns
		/// SuccessFrame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return MatchLookupSegmentValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the walk with the current position and the segment start both at the list head,
		/// so the first Prefix spans nothing.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegmentValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return IterateLookupSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Walks the list one position at a time and tries to match an entry at exp, while Prefix
		/// spans the elements from iseg up to exp. At the first position that produces frames, it
		/// returns them interleaved with a promise that resumes the walk one element later. Example
		/// with (a b c) where only b matches: a fails and the end moves to b. b yields frames with
		/// Prefix a and Rest (c). The promise later tries c, with Prefix a b.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateLookupSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Saved before Prefix is added, so the resuming promise starts from a frame without
			// this call's Prefix and adds its own.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_frame = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable rets = null;
			// One SegmentAtom per call; its end is moved forward as positions are skipped instead
			// of a new one being built per position.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom secexp = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prefix, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(secexp))));
			// A nil exp means every position has been tried.
			while (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// theEmptyStream is compared by reference, so entry matchers must return that
				// exact object on failure for the walk to move on.
				if (!((global::System.Object)(rets = MatchLookupEntries(exp, cframe, env, globals)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisInterleaving = rets;
					global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
					int current_label = 4;
					// Label 4 resumes IterateLookupSegment at state[0].cdr, the element after this
					// match. It keeps the same segment start iseg and uses orig_frame, so the next
					// Prefix is rebuilt from iseg.
					global::System.Object[] current_state = new global::System.Object[]{exp, iseg, orig_frame, env, globals};
					// Interleaving mixes the frames of this position with those of later
					// positions, and the promise is forced only if more frames are requested.
					rets = thisInterleaving.interleave(((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
					return rets;
				}
				exp = exp.cdr;
				// Extends the prefix over the element just skipped.
				secexp.setEnd(exp);
			}
			// exp is nil here, so this returns theEmptyStream; an empty list never matches.
			return MatchLookupEntries(exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries the element at exp as an entry and extends each resulting frame with Rest through
		/// label 3. A nil exp gives theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupEntries(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fromCar = MatchLookupEntry(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
				int current_label = 3;
				// exp.cdr, the elements after this entry, becomes the Rest segment in
				// BindLookupRest.
				global::System.Object[] current_state = new global::System.Object[]{exp.cdr, env, globals};
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val;
				ret_val = fromCar.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
				return ret_val;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list. For (a b c) matched at
		/// a, Rest spans (b c); matched at c, Rest spans nothing.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLookupRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindLookupRestSegment(exp,exp,cframe,env,globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLookupRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		/// <summary>
		/// Accepts an element only if it is a compound headed by the Lookup symbol, and then binds
		/// its fields. Any other element gives theEmptyStream, which lets the walk move on.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupEntry(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.Lookup)))) == (global::System.Object)(null))) {
				return BindLookupEntryFields(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly six fields after the functor and binds two of them. For an entry
		/// (Lookup f0 f1 f2 f3 f4 f5) the frame gets Key = f1 and Value = f2. With five or seven
		/// fields it returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLookupEntryFields(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).Length() == 6) {
				// The first field is skipped and never bound.
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = exp.cdr;
				// Value is the entry's third field; LookupValue reads it after adjoining the head
				// frame.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument matcher for id 1, with the same rule as MatchSuccessArgs: exactly one argument,
		/// giving an empty frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSuccessArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((global::System.Object)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				return aframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 1. It always returns Keywords.SuccessFrame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSecondSuccess(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return Keywords.SuccessFrame;
		}
		/// <summary>
		/// Argument matcher for id 0. Exactly one argument is bound to Key for EvalContains; any
		/// other count gives theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((global::System.Object)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				aframe = aframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				return aframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 0. It runs ContainsKey in the environment that now holds the Key frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalContains(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return ContainsKey(env,globals);
		}
		/// <summary>
		/// Tells whether the Lookup function's reply holds an entry whose key equals the reply's
		/// key, returning Globals.TRUE or Globals.FALSE. It follows the same search as LookupValue
		/// but binds only Key for each entry and never reads Value.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContainsKey(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Same call as in LookupValue: the Lookup function gets (Table Key) and a null
			// expression, and only the head of its result is matched.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp appl = env.lookupVariable(SymbolCatalog.Lookup).apply(env.lookupVariable(SymbolCatalog.Table).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vals = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any stream other than theEmptyStream counts as a match; no frame is read from it.
			if (!((global::System.Object)(vals = MatchContainsResult(appl, aframe, env, globals)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			vals = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Same functor check as MatchLookupResult, then MatchContainsResultArgs on the arguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsResult(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.Lookup)))) == (global::System.Object)(null))) {
				return MatchContainsResultArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Contains counterpart of MatchLookupResultArgs: it searches the first argument's segment
		/// and hands each frame to CheckContainsKey through label 2.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsResultArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fromCar = MatchContainsSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
				int current_label = 2;
				global::System.Object[] current_state = new global::System.Object[]{exp.cdr, env, globals};
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val;
				ret_val = fromCar.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
				return ret_val;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as CheckLookupKey: exactly one remaining argument, equalp to the Key that
		/// BindContainsEntryKey bound in the frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckContainsKey(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
			if (!(((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) != (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !c.getBinding(SymbolCatalog.Key).firstValue().equalp(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))))) {
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a SegmentAtom and searches its list. Anything else gives theEmptyStream, so
		/// ContainsKey returns FALSE.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return MatchContainsSegmentValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the walk with an empty prefix, with the segment start and the current position
		/// both at the list head.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsSegmentValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return IterateContainsSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Contains counterpart of IterateLookupSegment. It binds Prefix and finds the first
		/// position whose element matches as an entry. It then interleaves those frames with a
		/// label 1 promise that resumes one element later from orig_frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateContainsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_frame = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable rets = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom secexp = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prefix, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(secexp))));
			while (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				if (!((global::System.Object)(rets = MatchContainsEntries(exp, cframe, env, globals)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisInterleaving = rets;
					global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
					int current_label = 1;
					// call case 1 reads this state in order as position, segment start, original
					// frame, env and globals.
					global::System.Object[] current_state = new global::System.Object[]{exp, iseg, orig_frame, env, globals};
					rets = thisInterleaving.interleave(((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
					return rets;
				}
				exp = exp.cdr;
				// Extends the prefix over the element just skipped.
				secexp.setEnd(exp);
			}
			// exp is nil here, so the result is theEmptyStream.
			return MatchContainsEntries(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at exp through MatchContainsEntry and extends each resulting frame
		/// with Rest through label 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsEntries(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)) == (global::System.Object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fromCar = MatchContainsEntry(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
				global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure __ptr__closure = this;
				int current_label = 0;
				// exp.cdr, the elements after this entry, becomes the Rest segment in
				// BindContainsRest.
				global::System.Object[] current_state = new global::System.Object[]{exp.cdr, env, globals};
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val;
				ret_val = fromCar.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(__ptr__closure)), current_label, current_state))));
				return ret_val;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindContainsRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return BindContainsRestSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to the elements from exp to the end of the list and returns the extended
		/// frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindContainsRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		/// <summary>
		/// Requires a compound with the Lookup functor before its fields are bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContainsEntry(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!((global::System.Object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.Lookup)))) == (global::System.Object)(null))) {
				return BindContainsEntryKey(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly six fields after the functor and binds only the second one as Key. For
		/// (Lookup f0 f1 f2 f3 f4 f5) the frame gets Key = f1. Any other field count gives
		/// theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindContainsEntryKey(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).Length() == 6) {
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)));
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes a delayed step that GenericInternalFunction or GenericPromise scheduled, chosen
		/// by label and using its saved state. For labels 5, 3, 2 and 0, arg is the frame from the
		/// preceding flatmap. Labels 4 and 1 ignore arg and restart a segment walk from state. The
		/// casts rely on the state layout written where each label is created.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, global::System.Object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable out_val = null;
			switch (label) {
				// Lookup key check: state holds the remaining arguments, env and globals, and arg
				// is the entry frame.
				case 5:
					out_val = CheckLookupKey(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// Lookup walk resume: state[0] is the position that matched, so its cdr is the
				// next position to try.
				case 4:
					out_val = IterateLookupSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// Lookup Rest binding: state[0] already holds the elements after the matched
				// entry.
				case 3:
					out_val = BindLookupRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// Contains key check, like case 5.
				case 2:
					out_val = CheckContainsKey(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// Contains walk resume, like case 4.
				case 1:
					out_val = IterateContainsSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// Contains Rest binding, like case 3.
				case 0:
					out_val = BindContainsRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
			}
			return out_val;
		}
		/// <summary>
		/// Selects the body that apply runs: 3 and 1 return SuccessFrame, 2 looks up a value and 0
		/// tests for a key. getcopy passes the id on to the copy.
		/// </summary>
		public int closureid = ((global::System.Int32)(0));
		/// <summary>
		/// Stores cid as closureid and passes env to the ClosureAtom base, whose env apply reads.
		/// </summary>
		public EntryLookupClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid = ((global::System.Int32)(cid));}
	/// <summary>
	/// Runs when the closure is applied. It matches args with the matcher for closureid and, on
	/// success, runs the body in env extended by the matched frame. On failure the second parameter
	/// decides the result: EndMarker gives theEmptyStream, a SymbolAtom is returned as it is, and
	/// anything else raises OutOfTheLanguageException.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vals = null;
		switch (closureid) {
			case 3:
					vals = MatchSuccessArgs(args, env, globals);
					if (!((global::System.Object)(vals) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						// Only the head frame is adjoined; each of these matchers returns a single
						// frame on success.
						ret = EvalSuccess(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(vals.getHead()))), globals);
					}
					break;
			case 2:
					vals = MatchLookupArgs(args, env, globals);
					if (!((global::System.Object)(vals) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						ret = EvalLookup(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(vals.getHead()))), globals);
					}
					break;
			case 1:
					vals = MatchSecondSuccessArgs(args, env, globals);
					if (!((global::System.Object)(vals) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						ret = EvalSecondSuccess(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(vals.getHead()))), globals);
					}
					break;
			case 0:
					vals = MatchContainsArgs(args, env, globals);
					if (!((global::System.Object)(vals) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						ret = EvalContains(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(vals.getHead()))), globals);
					}
					break;
		}
		// Only the exact theEmptyStream object from a matcher counts as a failed match.
		if (((global::System.Object)(vals) == (global::System.Object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			// Compared by reference with SymbolCatalog.EndMarker.
			if (((global::System.Object)(exp) == (global::System.Object)(SymbolCatalog.EndMarker))) {
				ret = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp) is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
				ret = exp;
			} else {
				// Any other exp raises the exception, carrying exp.
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return ret;
	}
	/// <summary>
	/// Builds a new closure with the same id, bound to the given environment; null is passed for
	/// globals.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
		return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.EntryLookupClosure(this.closureid, env, null);
	}
	}
}

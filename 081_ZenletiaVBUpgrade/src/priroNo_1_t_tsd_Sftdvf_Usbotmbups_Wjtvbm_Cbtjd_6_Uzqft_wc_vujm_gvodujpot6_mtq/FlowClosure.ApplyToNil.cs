/*
 * Implements pieces of a pattern-matching closure whose methods return Flowable streams of binding
 * frames, with the shared KStream.theEmptyStream meaning no match. Entry methods such as
 * EvaluateRoot, EvaluateSequence and MatchSingleBinding start from an empty PairFrame, demand a
 * list of a fixed length, vet elements through WfeHelper.wfeCheckExpression, then walk the list
 * head by head. Each head goes through a keyword test interleaved with a lazily forced
 * GenericPromise, and surviving frames are flatmapped into a numbered GenericInternalFunction that
 * carries on with the tail. Bind methods add one symbol binding and return the extended frame
 * itself as the result. Guard and builder methods read those bindings back through an Environment
 * and apply procedures also looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {

	#region Class FlowClosure

	/// <summary>
	/// SchemeClosure
	/// </summary>
	public partial class FlowClosure : ClosureAtom {
		#region Scheme method ApplyToNil

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable ApplyToNil(Environment env, Globals globals) {
			// Applies the procedure bound to IsNumber to a one-element argument list holding the
			// value of TheNumber, the symbol BindExpression binds; both are looked up in env
			// rather than in a frame.
			return /* Call */ env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.TheNumber).crossCons(Compound.nil), null, globals);
		}
		#endregion
		#region Scheme method BindExpression

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The extended frame is itself the successful result; no stream is built around it.
			cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.TheNumber, exp));
			return cframe;
		}
		#endregion
		#region Scheme method EvaluateBindings

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matched = null;
			// BindPattern puts exp under TheString and ContinueMatch keeps the frame only if the
			// IsString guard accepts it; each surviving frame then goes to internal function 9
			// with exp, env and globals.
			matched = ContinueMatch(BindPattern(exp, cframe, env, globals), env, globals);
			return matched.flatmap((InternalFunction) new GenericInternalFunction(this, 9, exp, env, globals));
		}
		#endregion
		#region Scheme method BindRemainder

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BindRemainder(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same shape as BindExpression, but the binding goes under StringExpression.
			cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.StringExpression, exp));
			return cframe;
		}
		#endregion
		#region Scheme method ContinueMatch

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals) {
			Flowable result = default(Flowable);
			// A failed match is passed straight through by reference, without running the guard.
			if (ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
			result = null;
			// The match result is layered onto env as a frame so ApplyDefinition can see
			// TheString; it has to be a Frame at this point or the cast throws.
			result = ApplyDefinition(env.adjoin((Frame) (object) matchresult), globals);
			// The guard result is then read in order: empty rejects; a stream that is not a
			// singleton is mapped through internal function 8 with the original match; a single
			// Globals.FALSE, compared by reference, rejects; any other single value accepts and
			// returns matchresult unchanged. For example, if IsString yields FALSE the caller gets
			// theEmptyStream, otherwise the frame holding TheString.
			if (ReferenceEquals(result, KStream.theEmptyStream)) result = KStream.theEmptyStream;
			else if (!(result.isSingletonStream())) result = result.flatmap((InternalFunction) new GenericInternalFunction(this, 8, matchresult));
			else if (ReferenceEquals(result, Globals.FALSE)) result = KStream.theEmptyStream;
			else result = matchresult;
			return result;
		}
		#endregion
		#region Scheme method ApplyDefinition

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable ApplyDefinition(Environment env, Globals globals) {
			// The guard used by ContinueMatch: IsString applied to the value of TheString.
			return /* Call */ env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.TheString).crossCons(Compound.nil), null, globals);
		}
		#endregion
		#region Scheme method BindPattern

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Binds exp under TheString, the symbol ApplyDefinition reads.
			cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.TheString, exp));
			return cframe;
		}
		#endregion
		#region Scheme method EvaluateSequence

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			// Starts from an empty frame, so every binding comes from the match below.
			Frame cframe = PairFrame.nil;
			// Only a one-element list is accepted: for (x) the element x is matched, while () and
			// (x y) give the empty stream.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) return EvaluateExpression(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateExpression

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeCheckExpression rejects; otherwise its result replaces exp and is
			// cast to Compound, so it must be a list.
			if (!((exp = WfeHelper.wfeCheckExpression( exp)) == null)) return EvaluateOperands((Compound) exp, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateOperands

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty list fails instead of matching vacuously.
			if (ReferenceEquals(exp, Compound.nil)) return KStream.theEmptyStream;
			// The head is tried against DotTag with a lazy alternative, and each resulting frame
			// is passed with the rest of the list to internal function 6.
			return InterleaveExpression(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 6, exp.cdr, env, globals));
		}
		#endregion
		#region Scheme method MatchSingleBinding

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first element is bound to Expression before the rest is checked; an empty list
			// fails at once.
			if (!(ReferenceEquals(exp, Compound.nil))) cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.Expression, exp.car)); else return KStream.theEmptyStream;
			exp = exp.cdr;
			// Exactly one element must follow: (a b) binds a to Expression and continues with b,
			// while (a) and (a b c) fail.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) return EvaluateTail(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateTail

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same vetting as EvaluateExpression, leading into the argument walk.
			if (!((exp = WfeHelper.wfeCheckExpression( exp)) == null)) return EvaluateArguments((Compound) exp, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateArguments

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (ReferenceEquals(exp, Compound.nil)) return KStream.theEmptyStream;
			// The head is tried against IdTag with a lazy alternative, and each frame continues
			// with the tail in internal function 5.
			return InterleaveOperator(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 5, exp.cdr, env, globals));
		}
		#endregion
		#region Scheme method BindVariable

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BindVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only on a one-element list, binding its element to Name: (v) binds v, while
			// () and (v w) fail.
			if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)) return KStream.theEmptyStream; else {
				cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
		}
		#endregion
		#region Scheme method InterleaveOperator

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable InterleaveOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// store keeps the incoming frame for the promise, which is forced only when the
			// interleave needs its second stream, so that alternative starts from the same
			// bindings as the IdTag test.
			Frame store = cframe;
			Flowable first = default(Flowable);
			first = MatchKeywordSecond(exp, cframe, env, globals);
			return first.interleave((Forzable) new GenericPromise(this, 4, exp, store, env, globals));
		}
		#endregion
		#region Scheme method MatchKeywordFirst

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Matches exp itself, or the inner expression of a typed expression, against IdMarker
			// by equalp; a match passes the frame through unchanged and adds no binding.
			if (!(exp.equalp(SymbolCatalog.IdMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.IdMarker))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method MatchKeywordSecond

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same test as MatchKeywordFirst, against IdTag.
			if (!(exp.equalp(SymbolCatalog.IdTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.IdTag))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method InterleaveExpression

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable InterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same interleave pattern as InterleaveOperator, with DotTag as the first alternative
			// and promise 3 as the second.
			Frame store = cframe;
			Flowable first = default(Flowable);
			first = MatchKeywordFourth(exp, cframe, env, globals);
			return first.interleave((Forzable) new GenericPromise(this, 3, exp, store, env, globals));
		}
		#endregion
		#region Scheme method MatchKeywordThird

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same test as MatchKeywordFirst, against DotMarker.
			if (!(exp.equalp(SymbolCatalog.DotMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.DotMarker))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method MatchKeywordFourth

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same test as MatchKeywordFirst, against DotTag.
			if (!(exp.equalp(SymbolCatalog.DotTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.DotTag))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method BuildCallForm

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BuildCallForm(Environment env, Globals globals) {
			// Applies StringAppend to three arguments in order: AstToString applied to the value
			// of Expression, the constant VisualBasicNameTable.z1199765, then the value of Name;
			// Expression and Name are the symbols MatchSingleBinding and BindVariable bind.
			return /* Call */ env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VisualBasicNameTable.z1199765).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil))), null, globals);
		}
		#endregion
		#region Scheme method EvaluateRoot

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateRoot(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Like EvaluateSequence: a one-element list is matched from an empty frame, any other
			// length fails.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) return EvaluateFormExpression(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateFormExpression

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateFormExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeCheckExpression rejects; otherwise the result must be a Compound for
			// the cast.
			if (!((exp = WfeHelper.wfeCheckExpression( exp)) == null)) return EvaluateCompoundRest((Compound) exp, cframe, env, globals); else return KStream.theEmptyStream;
		}
		#endregion
		#region Scheme method EvaluateCompoundRest

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable EvaluateCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (ReferenceEquals(exp, Compound.nil)) return KStream.theEmptyStream;
			// Empty lists fail above; otherwise the head is matched and each frame continues with
			// the tail in internal function 1.
			return InterleaveFirst(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 1, exp.cdr, env, globals));
		}
		#endregion
		#region Scheme method BindVariableTail

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable BindVariableTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same rule as BindVariable: only a one-element list binds its element to Name.
			if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)) return KStream.theEmptyStream; else {
				cframe = cframe.addBinding((Binding) new Binding(SymbolCatalog.Name, exp.car));
				return cframe;
			}
		}
		#endregion
		#region Scheme method InterleaveFirst

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable InterleaveFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame store = cframe;
			Flowable first = default(Flowable);
			first = MatchKeywordSixth(exp, cframe, env, globals);
			// The IdTag test comes first, with promise 0 holding the alternative built from the
			// untouched frame in store.
			return first.interleave((Forzable) new GenericPromise(this, 0, exp, store, env, globals));
		}
		#endregion
		#region Scheme method MatchKeywordFifth

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same test as MatchKeywordFirst, against IdMarker.
			if (!(exp.equalp(SymbolCatalog.IdMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.IdMarker))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method MatchKeywordSixth

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable MatchKeywordSixth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same test as MatchKeywordSecond, against IdTag.
			if (!(exp.equalp(SymbolCatalog.IdTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.IdTag))) return KStream.theEmptyStream; else return cframe;
		}
		#endregion
		#region Scheme method ResolveBindingVariable

		/// <summary>
		/// Scheme lambda expression
		/// </summary>
		public Flowable ResolveBindingVariable(Environment env, Globals globals) {
			// Returns whatever env holds for Name, as bound by BindVariable or BindVariableTail.
			return env.lookupVariable(SymbolCatalog.Name);
		}
		#endregion
	}
	#endregion
}

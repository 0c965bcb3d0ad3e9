/*
 * Matches s-expression terms against patterns and returns Flowable streams of Frames, where each
 * Frame holds one set of variable bindings. Most matchers check a functor or the shape of an
 * argument list. On success they return the frame unchanged or extended, and on failure they
 * return KStream.theEmptyStream. A step passes on to the next through flatmap, handing each frame
 * to a GenericInternalFunction that holds the remaining arguments, env and globals. Two parallel
 * sets of matchers differ mainly in the type reference they accept after an EPair functor (Adodc
 * or Msrdc versus DePrefix). Both sets scan segments for VbProp entries, and they defer later
 * segment positions through interleave with a GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation4 {

	public partial class RuleClosure2 : ClosureAtom {

		/// <summary>
		/// Accepts only an EPair term. The functor check returns null for anything else, which
		/// gives the empty stream; otherwise the term's argument list (its cdr) goes to
		/// MatchEPairArgs with the same frame.
		/// </summary>
		public Flowable MatchEPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol);
			if (!(exp == null)) {
				return MatchEPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty argument list fails. The first argument must match a data source type
		/// reference, and each frame from that match is fed through flatmap to a
		/// GenericInternalFunction holding the remaining arguments, env and globals, so the rest is
		/// matched once per surviving frame.
		/// </summary>
		public Flowable MatchEPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				Flowable matches = MatchDataSourceType(exp.car, cframe, env, globals);
				RuleClosure2 owner = this;
				int ctorArgsCount = 10;
				object[] ctorArgs1 = new object[ 3 ] { exp.cdr, env, globals } ;
				InternalFunction temp_InternalFunction = new GenericInternalFunction(owner, ctorArgsCount, ctorArgs1);
				return matches.flatmap(temp_InternalFunction);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when the list has exactly one element: (x) passes x on, while () or (x y)
		/// give the empty stream.
		/// </summary>
		public Flowable MatchRestSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return MatchRestSegment(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom is scanned, using the element list from segmentValue; any other atom
		/// or compound fails.
		/// </summary>
		public Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchRestElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts with the segment start and the current position both at the head of the list, so
		/// the prefix bound first is empty.
		/// </summary>
		public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchRestSegmentFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Looks for positions where MatchVbPropList yields results and binds S5 to the elements
		/// skipped before that position. For (a b c), the first try is at (a b c) with S5 covering
		/// nothing. If that gives the empty stream, the position moves to (b c) and S5 grows to
		/// cover (a), and so on.
		/// </summary>
		public Flowable MatchRestSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Keeps the frame as it was before the S5 binding so the deferred continuation starts
			// from the unextended frame.
			Frame oldcframe = cframe;
			Flowable u = null;
			// iseg2 is bound into the frame once, before the loop, and later changed in place by
			// setEnd. Each matching attempt therefore sees the prefix up to the current position
			// without a new binding being added.
			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S5Symbol, iseg2));
			while (!(exp == Compound.nil)) {
				u = MatchVbPropList(exp, cframe, env, globals);
				// Failure is detected by reference comparison with KStream.theEmptyStream, so only
				// that shared object counts as no match.
				if (!(u == KStream.theEmptyStream)) {
					Flowable matches = u;
					RuleClosure2 owner = this;
					int ctorArgsCount = 9;
					// The promise captures the current position, the segment start and the
					// original frame. interleave merges its results lazily with the matches found
					// here.
					object[] ctorArgs1 = new object[ 5 ] { exp, iseg, oldcframe, env, globals } ;
					Forzable temp_Forzable = new GenericPromise(owner, ctorArgsCount, ctorArgs1);
					return matches.interleave(temp_Forzable);
				}
				exp = exp.cdr;
				iseg2.setEnd(exp);
			}
			// Reached only once exp is nil, so MatchVbPropList returns the empty stream here.
			return MatchVbPropList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element as a VbProp term and hands each resulting frame, with the rest
		/// of the list, to a GenericInternalFunction through flatmap. An empty list fails.
		/// </summary>
		public Flowable MatchVbPropList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				Flowable matches = MatchVbProp(exp.car, cframe, env, globals);
				RuleClosure2 owner = this;
				int ctorArgsCount = 8;
				object[] ctorArgs1 = new object[ 3 ] { exp.cdr, env, globals } ;
				InternalFunction temp_InternalFunction = new GenericInternalFunction(owner, ctorArgsCount, ctorArgs1);
				return matches.flatmap(temp_InternalFunction);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRemainderFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds, binding S6 to the segment from exp to the end of the list, that is,
		/// everything not yet consumed; for (b c), S6 covers both elements.
		/// </summary>
		public Flowable BindRemainderFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S6Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same functor-check pattern as MatchEPair, but for VbProp terms.
		/// </summary>
		public Flowable MatchVbProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropSymbol);
			if (!(exp == null)) {
				return MatchVbPropArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly three arguments whose first is equalp to DataMemberName. For example,
		/// (DataMemberName t f) binds Tbl to t and DefFlag2 to f; any other length or first
		/// argument gives the empty stream.
		/// </summary>
		public Flowable MatchVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool temp_boo2 = !(exp.Length() == 3);
			if (!temp_boo2) {
				temp_boo2 = !exp.car.equalp(BindingAtoms.DataMemberName);
				if (!temp_boo2) {
					// Each cdr step moves past the argument just handled, so Tbl gets the second
					// argument and DefFlag2 the third.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.TblSymbol, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DefFlag2Symbol, exp.car));
					exp = exp.cdr;
					// The extended frame itself is returned as the Flowable result.
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Produces the frames for an Adodc type reference first. It interleaves them with a
		/// GenericPromise that holds the same expression and the frame as it was on entry, so the
		/// promise's results are merged in only as the stream is forced.
		/// </summary>
		public Flowable MatchDataSourceType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame screenOfFrame = cframe;
			Flowable u = null;
			u = MatchAdodcTypeRef(exp, cframe, env, globals);
			Flowable matches = u;
			RuleClosure2 owner = this;
			int ctorArgsCount = 7;
			object[] ctorArgs1 = new object[ 4 ] { exp, screenOfFrame, env, globals } ;
			Forzable temp_Forzable2 = new GenericPromise(owner, ctorArgsCount, ctorArgs1);
			return matches.interleave(temp_Forzable2);
		}

		/// <summary>
		/// Tries the Msrdc type reference on the same expression and frame.
		/// </summary>
		public Flowable MatchDataSourceTypeAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchMsrdcTypeRef(exp, cframe, env, globals);
		}

		public Flowable MatchMsrdcTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol);
			if (!(exp == null)) {
				return MatchMsrdcTypeRefArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns the frame unchanged only for a single-argument list whose argument is equalp to
		/// MsrdcName. nil, extra arguments or any other name give the empty stream.
		/// </summary>
		public Flowable MatchMsrdcTypeRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(BindingAtoms.MsrdcName))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAdodcTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol);
			if (!(exp == null)) {
				return MatchAdodcTypeRefArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same rule as the Msrdc check, except the sole argument must be equalp to AdodcName.
		/// </summary>
		public Flowable MatchAdodcTypeRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(BindingAtoms.AdodcName))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable AddDataBindingsAndContinue(Environment env, Globals globals) {
			// Applies the AddDataBindingsInfo function from env to the values of Type, Name, Data,
			// Tbl and Fld, in that order, built into a list by nested crossCons calls ending in
			// nil. forceAllSolutions runs this call eagerly before the second call, and its
			// results are discarded.
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			// The returned stream comes from applying GetDataBindingsInfo1 to the RestObjects
			// value appended onto nil.
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Compound.nil), null, globals);
		}

		/// <summary>
		/// Prefixed counterpart of MatchEPair: the same EPair check, with the arguments going to
		/// MatchPrefixedEPairArgs.
		/// </summary>
		public Flowable MatchPrefixedEPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol);
			if (!(exp == null)) {
				return MatchPrefixedEPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like MatchEPairArgs, except the first argument must be a DePrefix type reference, and no
		/// Adodc or Msrdc alternative is tried.
		/// </summary>
		public Flowable MatchPrefixedEPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				Flowable matches = MatchDePrefixTypeRef(exp.car, cframe, env, globals);
				RuleClosure2 owner = this;
				int ctorArgsCount = 6;
				object[] ctorArgs1 = new object[ 3 ] { exp.cdr, env, globals } ;
				InternalFunction temp_InternalFunction = new GenericInternalFunction(owner, ctorArgsCount, ctorArgs1);
				return matches.flatmap(temp_InternalFunction);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-element rule as MatchRestSingle, continuing into the prefixed segment scan.
		/// </summary>
		public Flowable MatchPrefixedRestSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return MatchPrefixedRestSegment(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPrefixedRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchPrefixedRestElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPrefixedRestElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchPrefixedRestSegmentFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as MatchRestSegmentFrom, including the S5 binding changed by setEnd and the
		/// reference check against the empty stream. Each position is tested with
		/// MatchPrefixedVbPropList instead, and the continuation promise gets its own integer.
		/// </summary>
		public Flowable MatchPrefixedRestSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame oldcframe = cframe;
			Flowable u = null;
			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S5Symbol, iseg2));
			while (!(exp == Compound.nil)) {
				u = MatchPrefixedVbPropList(exp, cframe, env, globals);
				if (!(u == KStream.theEmptyStream)) {
					Flowable matches = u;
					RuleClosure2 owner = this;
					int ctorArgsCount = 5;
					object[] ctorArgs1 = new object[ 5 ] { exp, iseg, oldcframe, env, globals } ;
					Forzable temp_Forzable3 = new GenericPromise(owner, ctorArgsCount, ctorArgs1);
					return matches.interleave(temp_Forzable3);
				}
				exp = exp.cdr;
				iseg2.setEnd(exp);
			}
			return MatchPrefixedVbPropList(exp, cframe, env, globals);
		}

		public Flowable MatchPrefixedVbPropList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				Flowable matches = MatchPrefixedVbProp(exp.car, cframe, env, globals);
				RuleClosure2 owner = this;
				int ctorArgsCount = 4;
				object[] ctorArgs1 = new object[ 3 ] { exp.cdr, env, globals } ;
				InternalFunction temp_InternalFunction = new GenericInternalFunction(owner, ctorArgsCount, ctorArgs1);
				return matches.flatmap(temp_InternalFunction);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPrefixedRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindPrefixedRemainderFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S6 to the unconsumed tail exactly as BindRemainderFrom does.
		/// </summary>
		public Flowable BindPrefixedRemainderFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S6Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchPrefixedVbProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropSymbol);
			if (!(exp == null)) {
				return MatchPrefixedVbPropArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same three-argument DataMemberName rule as MatchVbPropArgs, binding Tbl to the second
		/// argument and DefFlag2 to the third.
		/// </summary>
		public Flowable MatchPrefixedVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool temp_boo1 = !(exp.Length() == 3);
			if (!temp_boo1) {
				temp_boo1 = !exp.car.equalp(BindingAtoms.DataMemberName);
				if (!temp_boo1) {
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.TblSymbol, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DefFlag2Symbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDePrefixTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.TypeRefSymbol);
			if (!(exp == null)) {
				return MatchDePrefixTypeRefArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDePrefixTypeRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Returns the unchanged frame only for exactly one argument equalp to DePrefix.
			if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(BindingAtoms.DePrefix))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a RubyObjectRef term and passes its argument list, with the frame, to
		/// ApplyTwoBindings; any other term gives the empty stream.
		/// </summary>
		public Flowable MatchRubyObjectRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.RubyObjectRefSymbol);
			if (!(exp == null)) {
				return ApplyTwoBindings(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

	}

}

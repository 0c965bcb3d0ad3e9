/*
 * Pattern matchers and condition steps for a rule-evaluation runtime over s-expressions, used to
 * check a member's signature, parameter list and let declaration for conflicts. Each condition
 * step takes an already-evaluated condition. A non-FALSE value passes through; FALSE makes the
 * step run the next test and hand its stream to a numbered internal function of this atom. Each
 * matcher checks a functor or segment, binds the parts into a Frame and returns that frame
 * directly as the Flowable result. On failure it returns KStream.theEmptyStream, which callers
 * compare by reference before adjoining the head frame to the environment and reading the bound
 * names. Steps with side effects force all solutions, so their assignments happen before any later
 * reads.
 */
namespace Zenletia.VBUpgrade.Closures25 {
	public partial class ConditionalAtom : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Else branch of a condition chain. A non-FALSE arg is returned unchanged; FALSE starts a
		/// four-way test, and the stream from the first decisive test, or FALSE, goes to internal
		/// function 39 with env and globals captured.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseCheckShadowableConflict(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A symbolic arg cannot be compared with FALSE, so it raises UnknownErrorException
			// instead of being treated as a true value.
			if( arg.symbolicP() ) {
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				// Tests run in order and the first decisive one wins. If Vb7NameConflict on
				// PmeName is FALSE, the result is FALSE. Otherwise a non-FALSE head from
				// CurrentSignatureNotShadowable piped through function 38 gives FALSE, and after
				// that a non-FALSE IsOverridableProp gives FALSE. PmeName is read from env as
				// given, not from a signature frame.
				if( env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					result = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else if( CurrentSignatureNotShadowable(env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[]{env, globals})).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					result = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else if( env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					result = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				} else {
					// The earlier branches collapse to FALSE, but this branch keeps the whole
					// IsShadowableProp stream, so every solution it yields reaches function 39.
					result = env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				// All four branches share this exit, so function 39 always receives the outcome of
				// the first decisive test.
				return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[]{env, globals}));
			} else {
				// Any non-FALSE constant passes through here without any of the tests being
				// evaluated.
				return arg;
			}
		}
		
		/// <summary>
		/// Inverts IsShadowableProp for the member described by CurrentPmeSignature. It gives TRUE
		/// when the prop test yields FALSE and FALSE otherwise. It also gives FALSE when the
		/// signature does not fit the five-field shape.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CurrentSignatureNotShadowable(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the variable's stream is matched; any further solutions are
			// ignored.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp signature = env.lookupVariable(SymbolRegistry.CurrentPmeSignature).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable elist = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from the empty PairFrame.nil, and failure is detected by comparing
			// the result by reference with KStream.theEmptyStream.
			if(!((elist = MatchPmeSignature(signature, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Adjoining the first match frame makes PmeName below resolve to the signature's
				// third field rather than to any outer binding.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)elist.getHead());
				// Example: if IsShadowableProp yields TRUE this returns FALSE, and if it yields
				// FALSE this returns TRUE.
				return env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
		}
		
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression gives a non-null result for
		/// PmeSignatureMarker. That result is cast to Compound, and its cdr, the fields after the
		/// functor, is bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPmeSignature(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp is reassigned to the check's result, so the cast below works on what the check
			// returned rather than on the original argument.
			if( (exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.PmeSignatureMarker))) != null ) {
				return BindPmeSignatureFields(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds five positional fields into cframe and returns the frame itself as the
		/// one-solution result; any other length yields the empty stream. Example: for (a b c d e),
		/// PmeClass=a, AccessType=b, PmeName=c, ReturnType=d and ArgTypes=e. A four- or six-element
		/// list fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPmeSignatureFields(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length() == 5 ) {
				// Each addBinding result is reassigned, so the next binding builds on it, and exp
				// advances by one cdr per field.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgTypes, exp.car));
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Else branch in the same style as above. For FALSE it uses IsEqual to check whether
		/// RenamesKeyword equals the scheme GetConflictResolutionScheme returns for
		/// CurrentPmeSignature, then passes that stream to internal function 37.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseCheckRenamesScheme(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( arg.symbolicP() ) {
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if( (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
				// The whole CurrentPmeSignature stream, not just its head, is the single argument,
				// and the comparison's argument list is (RenamesKeyword scheme).
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable schemeCheck = env.lookupVariable(SymbolRegistry.IsEqual).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) InteropAtoms.RenamesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				return schemeCheck.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[]{env, globals}));
			} else {
				// A non-FALSE condition short-circuits and is returned as it is.
				return arg;
			}
		}
		
		/// <summary>
		/// Rejects symbolic conditions and otherwise returns a value equal to arg. That is arg
		/// itself when non-FALSE, or FALSE, the same object the test compared against.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardCondition(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( arg.symbolicP() ) {
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if( !((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) {
				return arg;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Same checks and same result as ForwardCondition.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardConditionAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( arg.symbolicP() ) {
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if( !((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) {
				return arg;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Same functor check as MatchPmeSignature, with the fields bound through
		/// BindPmeSignatureFieldsAlt.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPmeSignatureAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.PmeSignatureMarker))) != null ) {
				return BindPmeSignatureFieldsAlt(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same rule and binding order as BindPmeSignatureFields. Exactly five elements bind
		/// PmeClass, AccessType, PmeName, ReturnType and ArgTypes; any other length gives the empty
		/// stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPmeSignatureFieldsAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length() == 5 ) {
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgTypes, exp.car));
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Returns TRUE when at least one element of the Params segment has a name equal to
		/// NameSymbol, else FALSE. Only whether the match stream is empty is checked, so the bound
		/// frames are discarded.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamsHaveConflictiveArgument(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp paramsValue = env.lookupVariable(SymbolRegistry.Params).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable elist = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Lazy solutions after the first are never forced here.
			if(!((elist = MatchParamsSegment(paramsValue, cframe, env, globals))== global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
		}
		
		/// <summary>
		/// Only a SegmentAtom value is searched; any other Params value yields the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
				return MatchParamsSequence(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Starts the search with both the segment start and the current position at the first
		/// element.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SearchConflictiveArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans left to right for the first element that passes MatchArgumentAt, with S1 bound to
		/// the elements skipped so far, from iseg up to exp. On a hit it interleaves those
		/// solutions with a lazy promise (function 36) built from exp, iseg and the frame before
		/// S1, so later solutions are produced only on demand.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchConflictiveArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// oldframe keeps the frame without S1, so the promise can bind a fresh prefix instead
			// of inheriting this one.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable elist = null;
			// sresult starts empty, with start and end both at iseg, and is shared through the S1
			// binding. Moving its end later changes what S1 covers without adding a new binding.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sresult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, sresult));
			while( !((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				if( (elist = MatchArgumentAt(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					return elist.interleave((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[]{exp, iseg, oldframe, env, globals}));
				}
				exp = exp.cdr;
				// Example for params (p q r): while p is tried, S1 is empty. After p fails, S1 is
				// (p) while q is tried; after q fails, S1 is (p q) while r is tried.
				sresult.setEnd(exp);
			}
			
			// Reached only when exp is nil, where MatchArgumentAt returns the empty stream, so a
			// full scan without a hit gives no solutions.
			return MatchArgumentAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one element by binding it as XSymbol and keeping the frame only if its name equals
		/// NameSymbol. Each surviving frame goes to function 35 together with the remaining
		/// elements, exp.cdr. A nil position gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentAt(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( !((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return FilterArgumentMatch(BindArgument(exp.car, cframe, env, globals), env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[]{exp.cdr, env, globals}));
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds S2 to everything from exp to the end of the list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment spans exp to Compound.nil, so S2 covers all remaining elements. This never
		/// fails: a nil exp still yields the frame, with an empty S2 segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Filters one candidate frame with ArgumentNameEqualsName, evaluated in env extended by
		/// that frame. An empty input or an empty test gives the empty stream. A single result
		/// keeps the frame unless it is FALSE; several results go to function 34 with the frame
		/// captured.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterArgumentMatch(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( matchresult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable sols = null;
				if( (sols = ArgumentNameEqualsName(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					sols = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if( sols.isSingletonStream() ) {
					// The singleton stream itself is compared by reference with Globals.FALSE, so
					// only that exact object rejects the candidate.
					if( sols != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
						sols = matchresult;
					} else {
						sols = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
				} else {
					sols = sols.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new object[]{matchresult}));
				}
				
				return sols;
			}
			
		}
		
		/// <summary>
		/// Uses the environment's IsEqual to compare NameSymbol with what MUtils.the_sexecuting
		/// returns for ArgName on the XSymbol binding. XSymbol must already be bound, as
		/// BindArgument does.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ArgumentNameEqualsName(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsEqual).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ArgName, env.lookupVariable(SymbolRegistry.XSymbol)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Returns the frame extended with XSymbol bound to exp; it never fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Sets IsThereAConflictiveArgument to TRUE, then applies what MUtils.the_sexecuting
		/// returns for AddRename on RenamingTable to a one-element list holding NameSymbol, and
		/// returns that stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkConflictAndAddRename(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// forceAllSolutions performs the assignment now instead of leaving it in a lazy stream
			// that might never be read.
			env.setVariable(SymbolRegistry.IsThereAConflictiveArgument, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.AddRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// RunRule and then ApplyRewriteRule are each forced to completion before the let rewrite.
		/// Without forcing, their lazy streams might never run, and anything they do would not
		/// precede RewriteLetDeclaration reading LetDecl.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleAndRewriteLet(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			RunRule(env, globals).forceAllSolutions();
			ApplyRewriteRule(env, globals).forceAllSolutions();
			return RewriteLetDeclaration(env, globals);
		}
		
		/// <summary>
		/// Rebuilds LetDecl when it matches the PropLetMarker form and returns the assignment's
		/// stream. Otherwise it returns nil and leaves LetDecl unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteLetDeclaration(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp letDecl = env.lookupVariable(SymbolRegistry.LetDecl).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable elist = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((elist = MatchPropLetDecl(letDecl, cframe, env, globals))== global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Only the first match frame is used; the names read below resolve in env extended
				// with it.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)elist.getHead());
				// The new argument list is RenamesQuery's elements, then Modifiers' elements, then
				// TypeName and LetName, then Rest's elements. Example: RenamesQuery (r), Modifiers
				// (m), TypeName T, LetName x and Rest (e) give PropLetMarker applied to (r m T x
				// e).
				return env.setVariable(SymbolRegistry.LetDecl, env.lookupVariable(SymbolRegistry.PropLetMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.LetName).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
			} else {
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
		}
		
		/// <summary>
		/// Same functor-check pattern as MatchPmeSignature, but with PropLetMarker; the arguments
		/// after the functor go to MatchPropLetArguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLetDecl(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.PropLetMarker))) != null ) {
				return MatchPropLetArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Delegates to MatchSequence2 with both the start and the current position at the first
		/// argument, as MatchParamsSequence does for the params search.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLetArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSequence2(exp, exp, cframe, env, globals);
		}
	}
}

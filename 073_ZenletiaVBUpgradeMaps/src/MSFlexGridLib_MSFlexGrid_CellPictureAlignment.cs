/*
 * Translates one matched term into a new expression list built from functions looked up in the
 * environment. apply binds the incoming arguments to the z11017 pattern, and Translate then
 * inspects the bound term: a two-argument z11023 form gives a read translation. A z11035 form
 * whose target is such a form and which carries one value goes through TranslateAssignedValue
 * instead. That method tries ten alignment patterns in order, each accepting a constant form, a
 * qualified form wrapping the same constant, or a bare literal, and falls back to wrapping the
 * original value. Deferred alternatives are GenericPromise or GenericInternalFunction objects
 * whose integer labels call dispatches.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// The constructor only forwards env to ClosureAtom; apply later matches its arguments against
	/// the env field inherited from that base class. The class adds no state of its own beyond the
	/// cached lists it fills in on xxxxx.
	/// </summary>
	[System.Serializable]
	public class MSFlexGridLib_MSFlexGrid_CellPictureAlignment : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public MSFlexGridLib_MSFlexGrid_CellPictureAlignment( Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {
		}
		/// <summary>
		/// The entry point the evaluator invokes with the argument list; only args and globals feed
		/// the result, and the outcome is whatever Translate returns for the environment built from
		/// them.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment newEnv = null;
			// MUtils.mmpat matches args against the z11017 pattern and returns an environment
			// extended with its bindings; Translate immediately looks up z11017 in it, so that
			// pattern must bind a variable of that name.
			newEnv = MUtils.mmpat(xxxx.z11017 ,args ,env);
			return Translate(newEnv,globals);
		}
		/// <summary>
		/// Chooses between two shapes of the bound term, trying the read form before the assignment
		/// form. The order matters because an assignment is a z11035 form, while the read test only
		/// accepts z11023 forms, so the two never both match. If neither matches the result is the
		/// empty list.
		/// </summary>
		public Flowable Translate(Environment env, Globals globals) {
			// The binding holds a stream; only its first element is inspected by the matchers
			// below.
			Sexp varExp = env.lookupVariable(xxxx.z11017).getHead();
			Flowable value = null;
			// Matching starts from an empty frame; each matcher returns either a frame with added
			// bindings or the shared empty stream.
			Frame cframe = PairFrame.nil;
			// Success is detected by reference comparison with KStream.theEmptyStream, so any
			// frame, even one with no new bindings, counts as a match. For a term (z11023 obj
			// prop) the frame binds z1949 to obj and m1020 to prop.
			if ((value = MatchAccess(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the matched frame lets the following lookups of z1949 see the object
				// taken from the term; without it the lookup would read an outer binding or fail.
				env = env.adjoin((Frame) value.getHead());
				// Builds the three-element list (z11131, result of m1000 applied to the
				// one-element list holding the bound object, m1314) and hands it to the callable
				// that MUtils.the_sexecuting returns for z11129 and the current m1130 binding. For
				// obj bound to z1949 the list is (z11131, m1000(obj), m1314).
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.m1314).crossCons(Compound.nil)) ),null ,globals);
			}
			else if ((value = MatchAssignment(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Reached for (z11035 (z11023 obj prop) value): the frame now binds z1949, m1020
				// and m1032, the last holding the single assigned value.
				env = env.adjoin((Frame) value.getHead());
				// Translation of the right-hand side depends on which alignment pattern the m1032
				// value matches, so control passes on with the extended environment.
				return TranslateAssignedValue(env, globals);
			}
			else {
			// Neither shape matched; the caller receives the empty list Compound.nil rather than
			// an error.
			value = PairFrame.nil;
			return Compound.nil;
			}
		}
		/// <summary>
		/// Tries MatchAlignment1 through MatchAlignment10 against the assigned value in a fixed
		/// order and translates with the first that yields a frame. Every successful branch builds
		/// the list (z11131, m1000 applied to the bound object, z11335, z11001 applied to a cached
		/// one-element list); branches differ only in which atom that cached list holds. A value
		/// matching none of the ten falls through to the wrapping fallback.
		/// </summary>
		public Flowable TranslateAssignedValue(Environment env, Globals globals) {
			// m1032 was bound by MatchAssignmentValue; as in Translate, only the head of the bound
			// stream is matched.
			Sexp varExp = env.lookupVariable(xxxx.m1032).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			// Pattern 1 accepts (m1044 m1322), a two-argument z11023 form whose second argument is
			// (m1044 m1322), or the literal z11067.
			if ((value = MatchAlignment1(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) value.getHead());
				// The one-element list (m1336) is built on first use and stored in xxxxx.z11337,
				// so later calls reuse the same list instead of allocating. The finished list is
				// (z11131, m1000(obj), z11335, z11001((m1336))), where obj is the z1949 binding.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.z11337 != null)
					? xxxxx.z11337
					: (xxxxx.z11337 = new Compound(xxxxx.m1336, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment2(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 2 accepts (m1044 m1338), a qualified form ending in it, or the literal
				// z11009.
				env = env.adjoin((Frame) value.getHead());
				// Same list as the pattern 1 branch, but z11001 receives the cached list (z11351)
				// stored in xxxxx.m1352.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1352 != null)
					? xxxxx.m1352
					: (xxxxx.m1352 = new Compound(xxxxx.z11351, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment3(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 3 accepts (m1044 z11353), a qualified form ending in it, or the literal
				// m1004.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (m1366) stored in xxxxx.z11367.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.z11367 != null)
					? xxxxx.z11367
					: (xxxxx.z11367 = new Compound(xxxxx.m1366, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment4(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 4 accepts (m1044 m1368), a qualified form ending in it, or the literal
				// m1074.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11381) stored in xxxxx.m1382.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1382 != null)
					? xxxxx.m1382
					: (xxxxx.m1382 = new Compound(xxxxx.z11381, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment5(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 5 accepts (m1044 z11383), a qualified form ending in it, or the literal
				// z11391.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11397) stored in xxxxx.m1398; pattern 10
				// below shares this same cached list.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1398 != null)
					? xxxxx.m1398
					: (xxxxx.m1398 = new Compound(xxxxx.z11397, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment6(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 6 accepts (m1044 z11399), a qualified form ending in it, or the literal
				// z11407.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11413) stored in xxxxx.m1414.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1414 != null)
					? xxxxx.m1414
					: (xxxxx.m1414 = new Compound(xxxxx.z11413, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment7(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 7 accepts (m1044 z11415), a qualified form ending in it, or the literal
				// z11423.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11429) stored in xxxxx.m1430.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1430 != null)
					? xxxxx.m1430
					: (xxxxx.m1430 = new Compound(xxxxx.z11429, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment8(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 8 accepts (m1044 z11431), a qualified form ending in it, or the literal
				// z11439.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11445) stored in xxxxx.m1446.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1446 != null)
					? xxxxx.m1446
					: (xxxxx.m1446 = new Compound(xxxxx.z11445, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment9(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 9 accepts (m1044 z11447), a qualified form ending in it, or the literal
				// z11455.
				env = env.adjoin((Frame) value.getHead());
				// z11001 here receives the cached list (z11461) stored in xxxxx.m1462.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1462 != null)
					? xxxxx.m1462
					: (xxxxx.m1462 = new Compound(xxxxx.z11461, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else if ((value = MatchAlignment10(varExp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Pattern 10 accepts (m1044 z11463), a qualified form ending in it, or the literal
				// z11471; it is tried only after patterns 1 to 9 have all failed.
				env = env.adjoin((Frame) value.getHead());
				// Uses the same cached list (z11397) in xxxxx.m1398 as pattern 5, so a value
				// reaching this branch translates exactly as a pattern 5 value does.
				return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11001).apply(				((xxxxx.m1398 != null)
					? xxxxx.m1398
					: (xxxxx.m1398 = new Compound(xxxxx.z11397, Compound.nil)))
				 ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
			else {
			// No alignment pattern matched, so the original value is carried through instead of
			// being replaced by a fixed atom.
			value = PairFrame.nil;
			env = env.adjoin((Frame) value.getHead());
			// The last list element becomes z11161 applied to the two-element list (m980 applied
			// to the cached list (z11477) in xxxxx.m1478, the m1032 binding). For an unmatched
			// value v the result list is (z11131, m1000(obj), z11335, z11161((m980((z11477)),
			// v))).
			return MUtils.the_sexecuting(xxxx.z11129 ,env.lookupVariable(xxxx.m1130)).apply((( Sexp) xxxxx.z11131).crossCons(env.lookupVariable(xxxx.m1000).apply((env.lookupVariable(xxxx.z1949).crossCons(Compound.nil) ),null ,globals).crossCons((( Sexp) xxxxx.z11335).crossCons(env.lookupVariable(xxxx.z11161).apply( env.lookupVariable(xxxx.m980).apply(				((xxxxx.m1478 != null)
					? xxxxx.m1478
					: (xxxxx.m1478 = new Compound(xxxxx.z11477, Compound.nil)))
				 ,null ,globals).crossCons( env.lookupVariable(xxxx.m1032).crossCons(Compound.nil)) ,null ,globals).crossCons(Compound.nil)) )),null ,globals);
			}
		}
		/// <summary>
		/// Combines three alternatives for pattern 10: the plain constant form is tried now, and
		/// label 20 in call later tries the qualified form and then, via label 19, the bare
		/// literal. The caller only checks whether the combined stream is empty and takes its head.
		/// </summary>
		public Flowable MatchAlignment10(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		// The constant form is attempted eagerly because it is the first alternative placed in the
		// stream.
		value = MatchConstant10   ( exp,cframe,env,globals);
		// The promise stores exp, the starting frame and the other arguments in the order call
		// reads them back from state[0] to state[3].
		return value.interleave(new GenericPromise(this, 20, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Succeeds only when the whole term equals the z11471 atom, returning the incoming frame
		/// unchanged since a literal binds nothing.
		/// </summary>
		public Flowable MatchLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11471))) return KStream.theEmptyStream;
		return cframe;
		}
		/// <summary>
		/// A pass-through kept so every pattern has the same literal, qualified and constant entry
		/// points for call to dispatch.
		/// </summary>
		public Flowable MatchQualified10(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression10(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts only a z11023 form; its argument list goes on to MatchQualifiedArgs10, and any
		/// other shape yields the empty stream.
		/// </summary>
		public Flowable MatchQualifiedExpression10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs10(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments and checks only the second. For (q (m1044 z11463)) the
		/// first element q is skipped without being inspected or bound, leaving ((m1044 z11463)).
		/// </summary>
		public Flowable MatchQualifiedArgs10(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Skipping first means an empty argument list fails here before any element is read.
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			// After the skip exactly one element must remain: a single-argument form leaves
			// nothing and a three-argument form leaves two, and both fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant10( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The qualified form's inner term must itself be an m1044 form, the same shape
		/// MatchConstant10 accepts at top level.
		/// </summary>
		public Flowable MatchQualifiedConstant10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs10(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as MatchConstantArgs10, so a qualifier never changes which constant is
		/// accepted.
		/// </summary>
		public Flowable MatchQualifiedConstantArgs10(Compound exp, Frame cframe, Environment env, Globals globals) {
			// True only when the argument list has exactly one element equal to z11463; (m1044
			// z11463 x) and (m1044) both fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11463)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The unqualified constant form: a term whose functor is m1044.
		/// </summary>
		public Flowable MatchConstant10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs10(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame untouched on success, since a constant test adds no bindings.
		/// </summary>
		public Flowable MatchConstantArgs10(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11463)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 9: constant form now, then label 18 for the qualified form and label 17 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment9(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant9   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 18, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11455 only.
		/// </summary>
		public Flowable MatchLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11455))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified9(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression9(exp,cframe,env,globals);
		}
		/// <summary>
		/// Qualified forms for pattern 9 must have the z11023 functor.
		/// </summary>
		public Flowable MatchQualifiedExpression9(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs9(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// As for pattern 10, the first of exactly two arguments is ignored and the second is
		/// tested.
		/// </summary>
		public Flowable MatchQualifiedArgs9(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant9( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant9(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs9(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly (z11447) as the inner argument list.
		/// </summary>
		public Flowable MatchQualifiedConstantArgs9(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11447)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant9(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs9(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11447) and nothing longer or shorter.
		/// </summary>
		public Flowable MatchConstantArgs9(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11447)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 8: constant form now, then label 16 for the qualified form and label 15 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment8(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant8   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 16, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11439 only.
		/// </summary>
		public Flowable MatchLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11439))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified8(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression8(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression8(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs8(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs8(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant8( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant8(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs8(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (z11431).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs8(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11431)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant8(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs8(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11431) only.
		/// </summary>
		public Flowable MatchConstantArgs8(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11431)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 7: constant form now, then label 14 for the qualified form and label 13 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment7(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant7   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 14, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11423 only.
		/// </summary>
		public Flowable MatchLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11423))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified7(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression7(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression7(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs7(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs7(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant7( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant7(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs7(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (z11415).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs7(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11415)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant7(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs7(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11415) only.
		/// </summary>
		public Flowable MatchConstantArgs7(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11415)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 6: constant form now, then label 12 for the qualified form and label 11 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment6(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant6   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 12, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11407 only.
		/// </summary>
		public Flowable MatchLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11407))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified6(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression6(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression6(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs6(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs6(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant6( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant6(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs6(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (z11399).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs6(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11399)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant6(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs6(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11399) only.
		/// </summary>
		public Flowable MatchConstantArgs6(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11399)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 5: constant form now, then label 10 for the qualified form and label 9 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment5(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant5   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 10, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11391 only.
		/// </summary>
		public Flowable MatchLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11391))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified5(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression5(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression5(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs5(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs5(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant5( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant5(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs5(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (z11383).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs5(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11383)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant5(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs5(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11383) only.
		/// </summary>
		public Flowable MatchConstantArgs5(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11383)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 4: constant form now, then label 8 for the qualified form and label 7 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant4   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 8, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal m1074 only.
		/// </summary>
		public Flowable MatchLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.m1074))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified4(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression4(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs4(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs4(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant4( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs4(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (m1368).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs4(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1368)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs4(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 m1368) only.
		/// </summary>
		public Flowable MatchConstantArgs4(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1368)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 3: constant form now, then label 6 for the qualified form and label 5 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant3   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 6, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal m1004 only.
		/// </summary>
		public Flowable MatchLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.m1004))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified3(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression3(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs3(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs3(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant3( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs3(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (z11353).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs3(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11353)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs3(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 z11353) only.
		/// </summary>
		public Flowable MatchConstantArgs3(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.z11353)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 2: constant form now, then label 4 for the qualified form and label 3 for the
		/// literal.
		/// </summary>
		public Flowable MatchAlignment2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant2   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 4, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11009 only.
		/// </summary>
		public Flowable MatchLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11009))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified2(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression2(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs2(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant2( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs2(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (m1338).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1338)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs2(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 m1338) only.
		/// </summary>
		public Flowable MatchConstantArgs2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1338)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 1, tried first by TranslateAssignedValue: constant form now, then label 2 for
		/// the qualified form and label 1 for the literal.
		/// </summary>
		public Flowable MatchAlignment1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		Flowable value = null;
		value = MatchConstant1   ( exp,cframe,env,globals);
		return value.interleave(new GenericPromise(this, 2, new object[]{exp, myframe, env, globals}));
		}
		/// <summary>
		/// Matches the bare literal z11067 only.
		/// </summary>
		public Flowable MatchLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!exp.equalp((( Sexp) xxxxx.z11067))) return KStream.theEmptyStream;
		return cframe;
		}
		public Flowable MatchQualified1(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchQualifiedExpression1(exp,cframe,env,globals);
		}
		public Flowable MatchQualifiedExpression1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchQualifiedArgs1(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument qualified form; only the second argument is checked.
		/// </summary>
		public Flowable MatchQualifiedArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchQualifiedConstant1( exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedConstant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchQualifiedConstantArgs1(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner argument list must be exactly (m1322).
		/// </summary>
		public Flowable MatchQualifiedConstantArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1322)))) return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchConstant1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1044)) != null) return MatchConstantArgs1(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts (m1044 m1322) only.
		/// </summary>
		public Flowable MatchConstantArgs1(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((( Sexp) xxxxx.m1322)))) return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Recognises a z11035 form and passes its argument list on; every other term, including a
		/// read form, yields the empty stream.
		/// </summary>
		public Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11035)) != null) return MatchAssignmentArgs(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchAssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first argument is matched as a target, and for each frame that produces, label 0
			// in call matches the remaining arguments with that frame. For (z11035 (z11023 obj
			// prop) v) the target frame binds obj and prop, then label 0 adds v.
			if (!(exp == Compound.nil)) return MatchAssignmentTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs through call label 0 with the frame from the target match; the remaining arguments
		/// must be exactly one element.
		/// </summary>
		public Flowable MatchAssignmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Binds m1032 to that single value on top of the target bindings; (v) succeeds, while
			// () or (v w) yields the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) { cframe = cframe.addBinding(new Binding(xxxx.m1032 ,(Flowable) exp.car)); return cframe;}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The target must be a z11023 form, the same shape MatchAccess accepts.
		/// </summary>
		public Flowable MatchAssignmentTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchAssignmentTargetArgs(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments are required; a one- or three-argument target fails with the empty
		/// stream.
		/// </summary>
		public Flowable MatchAssignmentTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Length is checked before any car is read, so the two reads below cannot run past the
			// end of the list.
			if (exp.Length() == 2) {
				// The first argument becomes z1949, which later translation steps read as the
				// object passed to m1000.
				cframe = cframe.addBinding(new Binding(xxxx.z1949 ,(Flowable) exp.car));
				exp = exp.cdr;
				// The second argument is bound as m1020; addBinding returns a new frame, so the
				// result is reassigned each time.
				cframe = cframe.addBinding(new Binding(xxxx.m1020 ,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A read form is a z11023 form; its argument list is checked by MatchAccessArgs.
		/// </summary>
		public Flowable MatchAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11023)) != null) return MatchAccessArgs(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape and bindings as MatchAssignmentTargetArgs: exactly two arguments, bound to
		/// z1949 and m1020. For (z11023 obj prop) the frame holds z1949=obj and m1020=prop; (z11023
		/// obj) fails.
		/// </summary>
		public Flowable MatchAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z1949 ,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m1020 ,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatches deferred work by label. Label 0 is the flatmap step of MatchAssignmentArgs
		/// and takes its frame from arg; every other label rebuilds the four arguments from state,
		/// where the creating matcher stored them.
		/// </summary>
		public override Flowable call(int label, object[] state ,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) { Flowable value = null;
			// Even labels 2 to 20 run MatchQualifiedN for N equal to half the label and chain the
			// odd label just below it; odd labels 1 to 19 run MatchLiteralN, so each pattern's
			// alternatives are tried in the order constant, qualified, literal.
			switch (label) {
			// Interleaving the qualified result with the literal promise keeps the literal attempt
			// as the last alternative for pattern 10.
			case 20:  value = MatchQualified10(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 19, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 19:  value = MatchLiteral10(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 18:  value = MatchQualified9(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 17, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 17:  value = MatchLiteral9(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 16:  value = MatchQualified8(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 15, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 15:  value = MatchLiteral8(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 14:  value = MatchQualified7(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 13, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 13:  value = MatchLiteral7(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 12:  value = MatchQualified6(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 11, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 11:  value = MatchLiteral6(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 10:  value = MatchQualified5(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 9, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 9:  value = MatchLiteral5(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 8:  value = MatchQualified4(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 7, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 7:  value = MatchLiteral4(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 6:  value = MatchQualified3(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 5, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 5:  value = MatchLiteral3(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 4:  value = MatchQualified2(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 3, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 3:  value = MatchLiteral2(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			case 2:  value = MatchQualified1(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))).interleave(new GenericPromise(this, 1, new object[]{ ((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))})); break;
			case 1:  value = MatchLiteral1(((Sexp)(state[0])),((Frame)(state[1])),((Environment)(state[2])),((Globals)(state[3]))); break;
			// Here state holds the remaining assignment arguments, the environment and globals,
			// while the frame comes from the target match that flatmap feeds in as arg.
			case 0:  value = MatchAssignmentValue(((Compound)(state[0])),((Frame)(arg)),((Environment)(state[1])),((Globals)(state[2]))); break;
			}
			// A label outside 0 to 20 matches no case and leaves value as null.
			return value; /** a Flowable */
		}
	} // end of class
} // end of namespace

/*
 * Matches parsed s-expression trees against fixed nested shapes and reports the outcome as a
 * Flowable: the current Frame when the shape fits, KStream.theEmptyStream when it does not. Each
 * method checks one level, using a functor test through WfeHelper.wfeFunctorCheckExpression, a
 * list-length test or an equalp literal comparison, and passes the remainder to the next method.
 * When a list has a head and a tail, the head is matched first. flatmap then passes each frame the
 * head yields to a GenericInternalFunction holding the tail, env and globals, and the matcher's
 * call method uses that integer label to choose how the tail is matched. BindingMatcher records
 * one argument of its final parameter form under ParserSymbols.Description.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;

	public partial class PatternClosure2 : ClosureAtom {
		public partial class BeginMatcher2 : SchMatcherFunc {
			private Environment env;
			/// <summary>
			/// Requires a non-empty list: the head must be an %id form holding ErrExpression, and
			/// the tail is then matched through label 0 (MatchHeadForm). A nil list yields no
			/// match.
			/// </summary>
			public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					// Label 0 must stay paired with the MatchHeadForm case in call, and the state
					// array order (tail, env, globals) must match the casts there.
					return MatchTailForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts only a one-element list, so the matched sequence as a whole has exactly two
			/// entries.
			/// </summary>
			public Flowable MatchHeadForm(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchBeginForm(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The checked form is cast to Compound, and its cdr, the functor's arguments, must be
			/// empty for a match.
			/// </summary>
			public Flowable MatchBeginForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
					return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Success returns the unchanged incoming frame, so this branch adds no bindings.
			/// </summary>
			public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp == Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
					return MatchSingleLiteral(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only for exactly one argument that is equalp to
			/// KeywordAtomTable.ErrExpression; zero arguments or two or more fail.
			/// </summary>
			public Flowable MatchSingleLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression)) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Resumes a flatmap continuation. state holds the saved tail, env and globals, and arg
			/// is one frame produced by the head match. An unknown label leaves tmp null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable tmp = null;
				switch (label) {
				case 1:
					tmp = MatchSingleShape(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					tmp = MatchHeadForm(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				return tmp;
			}
			/// <summary>
			/// Entry point used by callers of the SchMatcherFunc; the whole shape check starts at
			/// MatchRootShape.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchRootShape(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Expected shape: a %call whose first argument is (%dot (%call (%id ErrExpression)
		/// (%param)) (%id RaiseMethod)), followed by exactly one %param form with three arguments.
		/// </summary>
		[Serializable]
		public class BindingMatcher : SchMatcherFunc {
			private Environment env = null;
			public BindingMatcher(Environment e) {
				env = e;
			}
			/// <summary>
			/// The outer form must be %call; its argument list is then matched head first by
			/// EvaluateBindings.
			/// </summary>
			public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null) {
					return EvaluateBindings(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// An empty argument list fails. Otherwise the first argument must be a %dot form, and
			/// each frame it yields is used to match the remaining arguments through label 2.
			/// </summary>
			public Flowable EvaluateBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					return MatchBindingEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one argument may follow the %dot form, so a call with three or more
			/// arguments fails here.
			/// </summary>
			public Flowable MatchBindingList(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchBindingBody(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The last argument must be a %param form; its arguments go to ExtendFrameWithBinding.
			/// </summary>
			public Flowable MatchBindingBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
					return ExtendFrameWithBinding(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Only a three-element argument list matches. For (a b c), two cdr steps reach c,
			/// which is bound under Description.
			/// </summary>
			public Flowable ExtendFrameWithBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp.Length() == 3) {
					exp = exp.cdr;
					exp = exp.cdr;
					// exp.car is cast to Flowable, so the third argument must be an s-expression
					// of that type. The frame returned by addBinding, not the incoming one, is the
					// result.
					cframe = cframe.addBinding(new Binding(ParserSymbols.Description, ((Flowable) exp.car)));
					exp = exp.cdr;
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Inside the %call, the first argument must be a %dot form whose own arguments are
			/// matched by EvaluateBindingEntries.
			/// </summary>
			public Flowable MatchBindingEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null) {
					return EvaluateBindingEntries(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The %dot needs at least one argument. Its first argument is matched by
			/// MatchDefineBindings, then label 1 checks what follows it.
			/// </summary>
			public Flowable EvaluateBindingEntries(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					// Label 1 routes each resulting frame to MatchBindingGroup with the rest of
					// the %dot arguments.
					return MatchDefineBindings(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The %dot must have exactly two arguments in total: the nested %call and one more
			/// form.
			/// </summary>
			public Flowable MatchBindingGroup(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchBindingValue(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchBindingValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
					return MatchSingleLiteralBinding(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The second %dot argument must be an %id holding exactly one item equal to
			/// KeywordAtomTable.RaiseMethod.
			/// </summary>
			public Flowable MatchSingleLiteralBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KeywordAtomTable.RaiseMethod)) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first %dot argument must itself be a %call form, matched by EvaluateDefinition.
			/// </summary>
			public Flowable MatchDefineBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null) {
					return EvaluateDefinition(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The nested call needs a first argument that is an %id of ErrExpression; label 0 then
			/// checks the remaining arguments.
			/// </summary>
			public Flowable EvaluateDefinition(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					// Label 0 resumes in MatchDefinitionList, mirroring how BeginMatcher2 chains
					// from its head to its tail.
					return MatchDefinitionValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one argument must follow the %id, so the nested call has two arguments.
			/// </summary>
			public Flowable MatchDefinitionList(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchDefinitionName(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// That final argument must be a %param form, checked for emptiness by
			/// MatchDefinitionEnd.
			/// </summary>
			public Flowable MatchDefinitionName(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
					return MatchDefinitionEnd(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// A %param with any arguments fails; an empty one keeps the frame unchanged.
			/// </summary>
			public Flowable MatchDefinitionEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp == Compound.nil) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchDefinitionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
					return MatchDefinitionLiteral(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same test as BeginMatcher2.MatchSingleLiteral: one argument, equalp to
			/// ErrExpression.
			/// </summary>
			public Flowable MatchDefinitionLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression)) {
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Labels 2, 1 and 0 correspond to the three flatmap sites: the outer %call, the %dot
			/// and the nested %call. Changing a label at one site without changing its case here
			/// sends the tail to the wrong matcher.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable tmp = null;
				switch (label) {
				case 2:
					tmp = MatchBindingList(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1:
					tmp = MatchBindingGroup(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					tmp = MatchDefinitionList(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				return tmp;
			}
			/// <summary>
			/// Matching always begins with the outer %call check.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchBindingForm(exp, cframe, env, globals);
			}
		}
		[Serializable]
		public partial class ConditionalMatcher : SchMatcherFunc {
			private Environment env = null;
			public ConditionalMatcher(Environment e) {
				env = e;
			}
			/// <summary>
			/// Follows the same pattern as BindingMatcher: a %call whose arguments are matched head
			/// first.
			/// </summary>
			public Flowable MatchConditionForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null) {
					return EvaluateConditional(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument goes to MatchAssignKeyword, and label 4 passes each resulting
			/// frame on with the remaining arguments.
			/// </summary>
			public Flowable EvaluateConditional(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					return MatchAssignKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one argument may follow the first, so the %call has two arguments.
			/// </summary>
			public Flowable MatchConditionList(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchConditionTest(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The second argument must be a %param form whose argument list is inspected
			/// positionally.
			/// </summary>
			public Flowable MatchConditionTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
					return MatchIfArguments(((Compound) exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly three arguments and matches only the third. The first two are
			/// skipped without being examined.
			/// </summary>
			public Flowable MatchIfArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp == Compound.nil) {
					return KStream.theEmptyStream;
				}
				// Each cdr step is preceded by a nil check, so a list with fewer than three
				// elements ends in the empty stream rather than failing on the walk.
				exp = exp.cdr;
				if (exp == Compound.nil) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// After two steps, exactly one element must remain; for (a b c) this passes c to
				// MatchThirdKeyword, and (a b c d) fails.
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchThirdKeyword(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
		}
	}
}

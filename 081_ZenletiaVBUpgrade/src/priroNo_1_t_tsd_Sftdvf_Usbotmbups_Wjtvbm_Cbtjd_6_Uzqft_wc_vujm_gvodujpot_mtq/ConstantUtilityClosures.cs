/*
 * Implements four rule closures, chosen by closureid in apply: resolving an expression to a
 * constant or enum value, mapping an arithmetic functor to the operator bound in the environment,
 * testing whether an identifier belongs to the VBA constants namespace, and testing whether an
 * identifier is declared constant, with a retry under a module-qualified name. Each case first
 * matches its argument list into a frame, giving the empty stream on mismatch. On a match it runs
 * its body in env.adjoin(frame), so the body reads matched values through lookupVariable. When a
 * stream result holds several solutions, it is filtered through flatmap callbacks that re-enter
 * call with a label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	/// <summary>
	/// A closure atom whose behaviour is set by closureid: apply dispatches on it, getcopy keeps it
	/// when rebinding the environment, and call serves as the DelayedCallInterface target for the
	/// GenericInternalFunction callbacks made in FilterVbaConstantMatch (label 0) and apply case 1
	/// (label 1).
	/// </summary>
	[Serializable]
	public class ConstantUtilityClosures: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Argument matcher for closure 3: it accepts a list of exactly one element and returns a
		/// frame binding Symbols.Expression to that element, or the empty stream when the shape is
		/// wrong.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, so the list has exactly one
			// element; for example (x) matches, while () and (x y) both fall to the empty-stream
			// branch.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Expression), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				// The empty stream is the failure signal here; apply compares matchresult against
				// it by reference to decide whether the body runs.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 3, run with Expression already bound. It tries the constant predicate
		/// first and then the enum predicate, each applied to the one-element list (Expression),
		/// and returns the value from the matching getter. If neither test passes, it returns
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstantExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;
			// IsConst is looked up in the environment and applied to (Expression); only the head
			// of the result is compared with Globals.FALSE, so any non-FALSE head counts as a
			// constant.
			if((object)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConst)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Expression)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// GetConstValue gets the same one-element argument list as the test above, and its
				// whole result stream becomes the return value.
				value = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.GetConstValue)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Expression)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
			}
			else if((object)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsEnumElement)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Expression)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Reached only when the constant test gave FALSE; an expression that is both const
				// and enum element therefore takes the constant path.
				value = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.GetValueFromEnumMember)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Expression)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
			}
			else if((object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// This branch tests Globals.TRUE against FALSE, so it works as the default case,
				// and any expression that is neither constant nor enum member yields Compound.nil.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				value = cframe;
			}
			else {
				// The value here is Globals.FALSE, the last alternative of the chain.
				value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// The result is the getter's stream, nil, or FALSE, unchanged, so the caller of apply
			// sees one of these.
			return value;
		}
		/// <summary>
		/// Argument matcher for closure 2: it uses the same exactly-one-element test as
		/// MatchExpressionArgument but binds the element to Symbols.Functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Functor), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 2; it only delegates to MapOperatorSymbolCases with the same
		/// environment, which must already bind Functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOperatorSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MapOperatorSymbolCases(env, globals);
		}
		/// <summary>
		/// Maps the bound Functor to an operator value by trying the plus, multiply, divide and
		/// minus matchers in that order. The first match returns the environment's binding for
		/// Plus, StarSymbol, SlashSymbol or MinusSymbol. If none matches, it returns Compound.nil
		/// rather than throwing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOperatorSymbolCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the Functor binding is examined, so a stream of several solutions
			// is reduced to its first one.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vname = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Functor)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each operator matcher is passed an empty PairFrame, and on success it returns that
			// same empty frame, so a match adds no bindings; it only selects the branch.
			bool noMatch = ((object) (matchresult = (MatchPlusOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)vname), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(!noMatch) {
				// The adjoined frame is the head of the empty frame returned by the matcher, so
				// the following lookup sees the same bindings as before.
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
				// The result is whatever the environment binds to Symbols.Plus, not the matched
				// symbol itself.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Plus)));
			}
			else {
				// Reached only after the plus test failed; a typed expression is unwrapped by the
				// matcher, so both a bare multiply symbol and a typed one lead to StarSymbol.
				noMatch = ((object) (matchresult = (MatchMultiplyOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)vname), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(!noMatch) {
					env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.StarSymbol)));
				}
				else {
					// Divide is tested third; a match returns the environment's SlashSymbol
					// binding.
					noMatch = ((object) (matchresult = (MatchDivideOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)vname), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if(!noMatch) {
						env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SlashSymbol)));
					}
					else {
						// The minus test compares against MinusOperatorSymbol but the lookup that
						// follows returns the MinusSymbol binding, so matched and returned symbols
						// differ here.
						noMatch = ((object) (matchresult = (MatchMinusOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)vname), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
						if(!noMatch) {
							env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
							return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.MinusSymbol)));
						}
						else {
							// With no operator matched, nil is returned; apply sees a non-empty
							// matchresult for closure 2, so its fallback does not run and nil
							// reaches the caller.
							matchresult = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
							return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
					}
				}
			}
		}
		/// <summary>
		/// Operator matcher: it succeeds when expr equals MinusOperatorSymbol or is a typed
		/// expression whose inner expression equals it, returning the incoming frame unchanged;
		/// otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The conditional expression means: a direct equalp match, or else typedExpressionp
			// and a match on the inner expression; typed input is unwrapped only one level.
			if(!(expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.MinusOperatorSymbol))?true:expr.typedExpressionp()&&expr.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.MinusOperatorSymbol)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Same pattern as MatchMinusOperator with DivideSymbol: a bare or once-typed divide symbol
		/// returns cframe unchanged, anything else the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DivideSymbol))?true:expr.typedExpressionp()&&expr.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DivideSymbol)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Same pattern as MatchMinusOperator with MultiplySymbol; env and globals are accepted for
		/// a uniform matcher signature but not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.MultiplySymbol))?true:expr.typedExpressionp()&&expr.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.MultiplySymbol)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Same pattern as MatchMinusOperator with PlusSymbol; it is the first matcher
		/// MapOperatorSymbolCases tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PlusSymbol))?true:expr.typedExpressionp()&&expr.getExpression().equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PlusSymbol)))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		}
		/// <summary>
		/// Argument matcher for closure 1: it requires exactly one argument and passes it through
		/// MatchVbIdentifier and then FilterVbaConstantMatch, so a frame comes back only for a
		/// VbIdentifier that lies in the VBA constants namespace.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaConstantArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The same one-element test as the other argument matchers; with zero or several
			// arguments the empty stream is returned before any type or module check runs.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// MatchVbIdentifier starts from an empty frame and binds Id; its result, frame or
				// empty stream, is handed straight to the filter, which short-circuits on the
				// empty stream.
				return FilterVbaConstantMatch(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchVbIdentifier(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps matchresult only when the module check holds for the bound Id. An empty check
		/// result gives the empty stream. A singleton result gives matchresult unless it is FALSE.
		/// A result with several solutions is flatmapped through call label 0, which keeps
		/// matchresult once for each non-FALSE solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterVbaConstantMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An identifier that failed the type test is rejected here without evaluating the
			// module lookup.
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable recursionmatchresult = null;
				// The frame is adjoined directly, not via getHead, so IsInVbaConstantsModule can
				// look up the Id just bound.
				recursionmatchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsInVbaConstantsModule(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)));
				if(recursionmatchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					recursionmatchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				else {
					// For a single solution the whole stream object is compared with Globals.FALSE
					// below, not its head.
					if(recursionmatchresult.isSingletonStream()) {
						// A non-FALSE answer replaces the answer with the original match frame, so
						// the caller receives bindings rather than a truth value.
						if(recursionmatchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
							recursionmatchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult);
						}
						else {
							recursionmatchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
						}
					}
					else {
						// The label 0 callback gets matchresult in its state array; for each
						// solution it returns that frame or the empty stream, for example true,
						// FALSE, true yields the frame twice.
						recursionmatchresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)recursionmatchresult).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), ((int)0), new object[]{matchresult}))));
					}
				}
				return recursionmatchresult;
			}
		}
		/// <summary>
		/// Applies the environment's Equal to two values: the module obtained by sending GetModule
		/// through the SymbolTable binding with (Id), and UpgradeSymbols.VbaConstantsNamespace. The
		/// raw Equal result is returned so the filter can inspect it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInVbaConstantsModule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// MUtils.the_sexecuting pairs the GetModule selector with the SymbolTable value, and
			// the resulting callable is applied to (Id); its result is consed in front of the
			// namespace symbol to form Equal's two-element argument list.
			return env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Equal)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.GetModule), env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SymbolTable))).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq.UpgradeSymbols.VbaConstantsNamespace).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		/// <summary>
		/// Type matcher: AMHelper.isType checks exp against the VbIdentifier type in the current
		/// environment; on success the frame gains a binding of Id to exp, otherwise the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.VbIdentifier), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				// addBinding returns the extended frame, so the reassigned cframe is what the
				// caller receives.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;
			}
		}
		/// <summary>
		/// Always returns Globals.TRUE; env and globals are unused, so closure 1 answers TRUE once
		/// its argument match and filter succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Argument matcher for closure 0: it needs exactly one argument that passes the
		/// VbIdentifier type test, and binds it to Id; either failure gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The type check is done inline rather than through MatchVbIdentifier, but it
				// binds the same Symbols.Id.
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.VbIdentifier), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals))) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					return cframe;
				}
				else {
					// A single argument of the wrong type is rejected the same way as a wrong
					// argument count, so apply's fallback handles both.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 0. It defines Result as IsConstDeclaration applied to (Id) and IsConstId
		/// as the search result taken from that epair. When IsConstId's head is FALSE it retries
		/// with a qualified identifier; otherwise it returns TRUE. The order matters:
		/// GetSearchResult reads Result, so Result must be defined first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsConstIdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Result), env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConstDeclaration)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConstId), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) GetSearchResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))).forceAllSolutions();
			// Only the FALSE head triggers the retry, and the retry's value becomes the closure's
			// result; any other head gives Globals.TRUE.
			return ((object) env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConstId)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) RetryWithQualifiedId(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals))) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Retry path: it binds NewId to a module-qualified form of Id, overwrites Result with
		/// IsConstDeclaration applied to (NewId), then sets IsConstId from the new epair. It uses
		/// setVariable for Result and IsConstId because IsConstIdBody already defined both in this
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetryWithQualifiedId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.NewId), QualifyIdentifier(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))).forceAllSolutions();
			// Must run before GetRetrySearchResult, which reads Result by lookup;
			// forceAllSolutions is called on the set result as with the earlier definitions.
			env.setVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Result), env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConstDeclaration)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.NewId)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).forceAllSolutions();
			// The method's result is the return value of setVariable for IsConstId, passed up
			// unchanged as closure 0's answer.
			return env.setVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IsConstId), GetRetrySearchResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)));
		}
		/// <summary>
		/// Reads the head of Result, requires it to be an Epair with two arguments, and returns the
		/// SearchResult bound from its first argument. A non-matching Result throws
		/// OutOfTheLanguageException with MatchCaseMarker instead of returning a failure stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetRetrySearchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argst = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Result)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchRetryEpair starts from an empty frame; only its success or failure and its
			// bindings of SearchResult and Value matter here.
			if(!((object) (matchresult = (MatchRetryEpair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)argst), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SearchResult)));
			}
			else {
				// Thrown with the marker symbol, not the offending value, so the exception does
				// not carry the Result that failed to match.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq.UpgradeSymbols.MatchCaseMarker));
			}
		}
		/// <summary>
		/// Matches exp against the Epair functor via WfeHelper.wfeFunctorCheckExpression, which
		/// yields null on mismatch; on success the returned value is treated as a compound and its
		/// cdr (the argument list) goes to MatchRetryEpairArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRetryEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// exp is reassigned to the checker's return value, so the cast and cdr below use what
			// the checker returned, not the original argument.
			if((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Epair)))) != null) {
				return MatchRetryEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two arguments, binding the first to SearchResult and the second to
		/// Value; for (epair r v) the frame gets SearchResult=r and Value=v, while one or three
		/// arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRetryEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length is checked before any car access, so the two car reads below cannot run past
			// the list.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SearchResult), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Value), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds a qualified form of the bound Id by shape. An IdSymbol becomes a DotSymbol
		/// pairing IdSymbol(CurrentModuleName) with IdSymbol(name). A two-argument DotSymbol goes
		/// through the symbol table's CompleteNameToDot on "module" + DotString + formatted Id. A
		/// DotWithSymbol becomes a DotSymbol over the first with-stack element and the identifier.
		/// Any other shape is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QualifyIdentifier(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of Id is matched, and the three matchers are tried in order IdSymbol,
			// DotSymbol, DotWithSymbol.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argst = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchIdSymbol binds IdName to the single argument of an IdSymbol term; a term with
			// zero or several arguments falls through to the dot tests.
			if(!((object) (matchresult = (MatchIdSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)argst), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
				// Builds DotSymbol(IdSymbol(CurrentModuleName), IdSymbol(IdName)) by applying each
				// constructor found in the environment; for example an id whose name is N in
				// module M becomes a dot of M and N.
				return env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.DotSymbol)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IdSymbol)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.CurrentModuleName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IdSymbol)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IdName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
			}
			else {
				// MatchDot binds Item and Id from a two-argument DotSymbol term; the Id read below
				// is looked up after adjoining that frame.
				if(!((object) (matchresult = (MatchDot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)argst), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
					// The string passed to CompleteNameToDot is StringAppend of CurrentModuleName,
					// the DotString symbol and the text produced by the FormatExpression object's
					// GetExpr applied to (Id); the symbol table call turns that string into the
					// returned value.
					return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.CompleteNameToDot), env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SymbolTable))).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.StringAppend)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.CurrentModuleName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq.UpgradeSymbols.DotString).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.GetExpr), env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.FormatExpression))).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
				}
				else {
					// MatchDotWith accepts a DotWithSymbol term with exactly one argument and
					// binds it to Ident.
					if(!((object) (matchresult = (MatchDotWith(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)argst), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
						// GetFirstElementFromWithExpressionStack is called with an empty argument
						// list, its result is wrapped by WithJokerSymbol, and that is paired with
						// Ident under DotSymbol.
						return env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.DotSymbol)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.WithJokerSymbol)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.GetFirstElementFromWithExpressionStack)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Ident)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
					}
					else {
						// No shape matched: the adjoined frame comes from the empty PairFrame, so
						// no bindings are added and the original Id binding is returned
						// unqualified.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable nullstreams = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
						env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) nullstreams).getHead())));
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id)));
					}
				}
			}
		}
		/// <summary>
		/// Functor matcher for DotWithSymbol: on success the argument list is passed to
		/// MatchDotWithArgs, otherwise the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotWith(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotWithSymbol)))) != null) {
				return MatchDotWithArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to Ident, using the same one-element test as
		/// the other argument matchers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotWithArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ident, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Functor matcher for DotSymbol; the argument list goes to MatchDotArgs, which requires
		/// exactly two entries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotSymbol)))) != null) {
				return MatchDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Item to the first argument and Id to the second of a two-element list; any other
		/// length gives the empty stream, so a dot with three parts is not qualified by this
		/// branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Item), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Id), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Functor matcher for IdSymbol; the arguments are checked by MatchIdSymbolArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol)))) != null) {
				return MatchIdSymbolArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a single argument and binds it to IdName, which QualifyIdentifier then wraps
		/// back in IdSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.IdName), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same logic as GetRetrySearchResult but through MatchEpair: it reads the head of Result,
		/// requires an Epair with two arguments, and returns the SearchResult binding, throwing
		/// OutOfTheLanguageException with MatchCaseMarker if the shape does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSearchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argst = env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Result)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The Value binding made by the match is not read; only SearchResult is returned.
			if(!((object) (matchresult = (MatchEpair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)argst), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead())));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SearchResult)));
			}
			else {
				// A failed match aborts closure 0 here, before any retry with a qualified
				// identifier can happen.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq.UpgradeSymbols.MatchCaseMarker));
			}
		}
		/// <summary>
		/// Functor matcher for Epair used on the first search; it differs from MatchRetryEpair only
		/// in which argument matcher it calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Epair)))) != null) {
				return MatchEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds SearchResult and Value from exactly two arguments, as MatchRetryEpairArgs does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.SearchResult), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Symbols.Value), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Callback target for GenericInternalFunction during flatmap: label selects the
		/// continuation, state holds the values captured when the callback was created, and arg is
		/// one solution of the stream being mapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label) {
			case 1: {
				// Label 1 comes from apply case 1: arg is a match frame stream whose head is
				// adjoined to the closure's own env. addjoinresult is reached through the
				// InternalFunction type, so it is a static member shared by every caller.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				// state[0] is the globals captured in apply; ReturnTrue ignores both arguments, so
				// each frame solution maps to TRUE.
				result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
			}
			// Label 0 comes from FilterVbaConstantMatch: state[0] is the original match frame and
			// arg is one result of the module equality test.
			case 0: {
				// Compared by reference with Globals.FALSE: any other solution keeps the frame, so
				// for results true, FALSE the output holds the frame once.
				if(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else {
					// Returning the empty stream from a flatmap callback drops that solution from
					// the result.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result);
		}
		/// <summary>
		/// Selects which of the four rule bodies apply runs (0 to 3) and is passed on by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the ClosureAtom base,
		/// and getcopy passes null for it.
		/// </summary>
		public ConstantUtilityClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on the argument list args. exp is the expression being
		/// evaluated and decides the fallback: when the argument match fails, a CallXOperator exp
		/// gives the empty stream, any other SymbolAtom exp is returned as is, and any other exp
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			bool condition;
			switch(closureid) {
			// Constant evaluation: the single argument is bound to Expression and the body runs in
			// env extended by the head of the match frame.
			case 3: {
				matchresult = MatchExpressionArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				condition = ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(!condition) {
					result = EvaluateConstantExpression(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				}
				break;
			}
			// Operator mapping: the single argument is bound to Functor; the body never reports
			// failure, returning nil when no operator matches.
			case 2: {
				matchresult = MatchFunctorArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				condition = ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(!condition) {
					result = MapOperatorSymbol(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				}
				break;
			}
			// VBA constants membership: matchresult is non-empty only for a VbIdentifier in the
			// constants namespace, and the result is TRUE in that case.
			case 1: {
				matchresult = MatchVbaConstantArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				condition = ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(!condition) {
					// When exp is CallXOperator each match frame is mapped to TRUE through call
					// label 1, keeping one TRUE for each solution; otherwise a single TRUE is
					// returned from the head frame.
					condition = ((object)exp == (object)Symbols.CallXOperator);
					if(!condition) {
						result = ReturnTrue(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					else {
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), ((int)1), new object[]{globals}))));
					}
				}
				break;
			}
			// Const-declaration test: the single VbIdentifier argument is bound to Id, and
			// IsConstIdBody may throw if the declaration lookup does not give an Epair.
			case 0: {
				matchresult = MatchIdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				condition = ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if(!condition) {
					result = IsConstIdBody(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
				}
				break;
			}
			}
			// This runs after every case, so a failed argument match always leads to the fallback
			// below regardless of closureid.
			condition = ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if(condition) {
				// CallXOperator is compared by reference, so only that exact symbol object takes
				// the silent empty-stream path.
				condition = ((object)exp == (object)Symbols.CallXOperator);
				if(condition) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					// A symbol exp is returned unevaluated, so the call reduces to its own head
					// symbol.
					condition = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if(condition) {
						result = exp;
					}
					else {
						// Any other exp is reported by throwing with exp itself as the payload.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
					}
				}
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result);
		}
		/// <summary>
		/// Makes a new closure with the same closureid bound to the given environment; globals is
		/// passed as null since the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ConstantUtilityClosures(closureid, env, null);
		}
	}
}

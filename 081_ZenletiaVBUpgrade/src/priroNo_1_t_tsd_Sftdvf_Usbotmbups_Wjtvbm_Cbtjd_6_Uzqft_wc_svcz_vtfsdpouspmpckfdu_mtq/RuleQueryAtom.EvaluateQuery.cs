/*
 * Chooses which name to use for an identifier and sets up per-form state, by calling functions
 * looked up in an Environment and chaining their lazy Flowable results. EvaluateQuery builds an
 * expression from Name and Me, then matches it against an Epair pattern through a chain of small
 * matchers, CheckFunctorArguments down to BindFalseBranch. Each matcher either adds a binding to a
 * Frame or returns KStream.theEmptyStream to signal failure. Once the frame is adjoined to the
 * environment, the bound RenName1, RenName2 and LeftSide can be looked up. The remaining methods
 * assign environment variables and send messages built from them; InitializeRuleVariables resets
 * form-related variables before running further queries in a fixed order.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;


using Zenletia.Kablok.Runtime.parser;
using System.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq {
	public partial class RuleQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns one of three names or a fallback rename. On a match, it returns Name if
		/// ObjectType equals TypeAmp of the cached list and the flatmapped name test gives FALSE.
		/// It returns RenName2 if the type differs and RenName1 otherwise. Without a match,
		/// TopLevelRenameIfNecessary is applied to Name.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals) {
			
			// Builds (Epair (ResArrow (IdAmp Name)) (ResArrow (Dot (Me) (IdAmp Name)))) by
			// applying each looked-up function to a list made with crossCons onto Compound.nil.
			// The head of the resulting stream becomes the value to match.
			Sexp queryPattern = env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.DotSymbol).apply(env.lookupVariable(SymbolRegistry.MeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			
			// Compares by reference against the single empty-stream instance. Any matcher in the
			// chain that rejects its input returns that instance, so a partial match never adjoins
			// a frame.
			if ((bindings = CheckFunctorArguments(queryPattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) bindings.getHead());
				// Created on first use and kept in a static field, so later calls reuse the same
				// one-element list holding SixthSymbolValue.
				if (CachedCompounds.CachedSixthCompound == null) {
					CachedCompounds.CachedSixthCompound = new Compound((Sexp) CachedCompounds.SixthSymbolValue, Compound.nil);
				}
				
				// If ObjectType does not equal TypeAmp of the cached list, the result is FALSE
				// outright. Otherwise the comparison of Name with ReservedNameValue is passed
				// through internal function 14 and the outcome is inverted. So nameCondition is
				// TRUE only when that flatmapped test gives FALSE.
				Flowable nameCondition = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeAmpSymbol).apply(CachedCompounds.CachedSixthCompound, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp) CachedCompounds.ReservedNameValue).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals })).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE : Globals.FALSE;
				// The type comparison is evaluated again here rather than reused. Example: type
				// matches and the flatmapped test gives TRUE, so nameCondition is FALSE, the
				// second test is not FALSE, and RenName1 is returned; a differing type returns
				// RenName2.
				return (nameCondition.getHead() != Globals.FALSE) ? env.lookupVariable(SymbolRegistry.NameSymbol) : env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeAmpSymbol).apply(CachedCompounds.CachedSixthCompound, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.RenName2Symbol) : env.lookupVariable(SymbolRegistry.RenName1Symbol);
			}
			// On a failed match an empty frame is adjoined, so the fallback also runs in a new
			// scope.
			bindings = PairFrame.nil;
			
			env = env.adjoin((Frame) (object) bindings.getHead());
			return env.lookupVariable(SymbolRegistry.TopLevelRenameIfNecessarySymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts only non-symbolic values; a symbolic one raises UnknownErrorException. FALSE is
		/// replaced by IsKeywordInConflictInContext applied to Name, passed through internal
		/// function 13; any other value is returned unchanged.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return env.lookupVariable(SymbolRegistry.IsKeywordInConflictInContextSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Same symbolic check as ReduceCondition but with no substitution: FALSE and every other
		/// non-symbolic value come back as given.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Entry of the matcher chain. It succeeds only when exp is a form headed by Epair, after
		/// which its argument list goes to EvaluateArguments.
		/// </summary>
		public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null) {
				return EvaluateArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument must pass ParseTrueBranch.
		/// Each frame that yields is passed through flatmap, together with exp.cdr, env and
		/// globals, to internal function 12.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			if (!((exp == Compound.nil))) {
				return ParseTrueBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a list of exactly one element; an empty list and a list of two or more both
		/// fail.
		/// </summary>
		public Flowable ResolveSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			if (((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			return ExtractBindingArguments(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a form headed by the Dot keyword and passes its operands on.
		/// </summary>
		public Flowable ExtractBindingArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotKeywordSymbol)) != null) {
				return BindFirstOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds LeftSide to the first operand, then requires exactly one operand left, so the Dot
		/// form must have two operands in all. For example, (Dot a (Id b)) binds LeftSide to a and
		/// goes on with (Id b).
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.LeftSideSymbol, (Flowable) (exp.car)));
				exp = (Compound) (exp.cdr);
			} else {
				return KStream.theEmptyStream;
			}
			if (((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			return BindSecondOperand(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The second Dot operand must itself be an Id keyword form.
		/// </summary>
		public Flowable BindSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeywordSymbol)) != null) {
				return BindFalseBranch(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Id form must hold exactly one argument, which is bound to RenName2; the extended
		/// frame itself is returned as the successful result.
		/// </summary>
		public Flowable BindFalseBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			if (((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RenName2Symbol, (Flowable) (exp.car)));
			return cframe;
		}
		/// <summary>
		/// Same shape as BindSecondOperand, but for the first Epair argument, whose single Id
		/// argument becomes RenName1.
		/// </summary>
		public Flowable ParseTrueBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeywordSymbol)) != null) {
				return BindTrueBranch(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTrueBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			if (((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RenName1Symbol, (Flowable) (exp.car)));
			return cframe;
		}
		/// <summary>
		/// Sets TranslatingPropsFromForm to TRUE only around the definition of
		/// PropertiesSettingsStatements. That value is ChangeArrow applied to nil, Properties,
		/// ObjectType and NameForProps, wrapped in Seq and ResArrow. The flag is then set back to
		/// FALSE and that assignment's stream is returned.
		/// </summary>
		public Flowable InitializeQueryRules(Environment env, Globals globals) {
			
			// forceAllSolutions runs the assignment now, since its result is otherwise discarded,
			// so the flag is already TRUE when the definition below is evaluated.
			env.setVariable(SymbolRegistry.TranslatingPropsFromFormSymbol, Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.PropertiesSettingsStatementsSymbol, env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.ChangeArrowSymbol).apply(((Sexp) (Compound.nil)).crossCons(env.lookupVariable(SymbolRegistry.PropertiesSymbol).crossCons(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameForPropsSymbol).crossCons(Compound.nil)))), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.setVariable(SymbolRegistry.TranslatingPropsFromFormSymbol, Globals.FALSE);
		}
		/// <summary>
		/// Stores the result of Me in NameForProps. It then runs MUtils.the_sexecuting with SetType
		/// on that value, applied to a one-element list holding ObjectType.
		/// </summary>
		public Flowable ExecuteRuleSet(Environment env, Globals globals) {
			
			// NameForProps must be assigned and forced before the next line reads it as the
			// target.
			env.setVariable(SymbolRegistry.NameForPropsSymbol, env.lookupVariable(SymbolRegistry.MeSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.SetTypeSymbol, env.lookupVariable(SymbolRegistry.NameForPropsSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Like ExecuteRuleSet, but NameForProps holds IdAmp of Name and the message is SetInfo.
		/// Its argument is a Bag of GetCompleteName on SymbolTable for ObjectType, ObjectType
		/// itself, and TRUE.
		/// </summary>
		public Flowable ExecuteAssertion(Environment env, Globals globals) {
			
			env.setVariable(SymbolRegistry.NameForPropsSymbol, env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.SetInfoSymbol, env.lookupVariable(SymbolRegistry.NameForPropsSymbol)).apply(env.lookupVariable(SymbolRegistry.BagSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Runs InitializeRuleVariables only when ObjectType's head passes MatchEmptyMarkerFunctor,
		/// with that match's bindings in scope. Otherwise nothing is set and nil is returned.
		/// </summary>
		public Flowable RunAssertionQuery(Environment env, Globals globals) {
			
			Sexp objectType = env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = MatchEmptyMarkerFunctor(objectType, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) bindings.getHead());
				return InitializeRuleVariables(env, globals);
			}
			return Compound.nil;
		}
		public Flowable InitializeRuleVariables(Environment env, Globals globals) {
			
			// Resets per-form state in order: two migrating flags to TRUE, new segments, tables
			// from MakehashEqual, then two flags to FALSE. Each result is forced because it is
			// otherwise discarded.
			env.setVariable(SymbolRegistry.IsMigratingAFormSymbol, Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolRegistry.IsMigratingUserControlSymbol, Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentFormActivexSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.WfcControlArrayMembersInitializationSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.ControlArrayIndexesSymbol, env.lookupVariable(SymbolRegistry.MakehashEqualSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.ControlArrayIndexesRuntSymbol, env.lookupVariable(SymbolRegistry.MakehashEqualSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.MscomctllibListviewKeySymbol, env.lookupVariable(SymbolRegistry.MakehashEqualSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.NewMethodStatementsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.DisposeMethodStatementsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.DisposeMethodVarsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentFormMenuStuffSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentFormHasActivexControlArraysSymbol, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentFormIsMdiChildSymbol, Globals.FALSE).forceAllSolutions();
			// Runs after every reset above, so RunConjunctiveQuery sees the new segments, tables
			// and flag values.
			RunConjunctiveQuery(env, globals).forceAllSolutions();
			// Properties is filtered with RemoveUserDefinedProps for CurrentModuleName after the
			// conjunctive query and before TryAlternatives, so TryAlternatives sees the filtered
			// list.
			env.setVariable(SymbolRegistry.PropertiesSymbol, env.lookupVariable(SymbolRegistry.RemoveUserDefinedPropsSymbol).apply(env.lookupVariable(SymbolRegistry.CurrentModuleNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.PropertiesSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			TryAlternatives(env, globals).forceAllSolutions();
			// Returns nil whatever the steps produced; their effect lies in the variables set
			// above.
			return Compound.nil;
		}
}}

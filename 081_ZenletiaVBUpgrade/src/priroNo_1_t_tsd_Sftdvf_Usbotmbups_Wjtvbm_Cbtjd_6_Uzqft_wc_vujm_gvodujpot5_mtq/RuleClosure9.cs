/*
 * Implements a serializable closure for a rule-matching evaluator. apply picks one of four bodies
 * by closureid. Each body first matches the argument list into a binding frame and, on success,
 * runs in the closure's environment extended by that frame. Nested patterns are matched through
 * lazy Flowable streams, and their flatmap and interleave steps are stored as
 * GenericInternalFunction or GenericPromise objects whose label and captured state lead back into
 * call. Id 1 defines environment variables that the id 2 body, created inside RunAssertSequence
 * over the same environment, later reads and overwrites, so those definitions must run first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
			using System;
			using Zenletia.Kablok.Runtime.evaluator.environments;
			using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
			using Zenletia.Kablok.Runtime.evaluator.streams;
			using Zenletia.Kablok.Runtime.evaluator;
			using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
			using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
			using Zenletia.Kablok.Runtime.parser.sexpressions;
			using Zenletia.Kablok.Runtime.exceptions;
			using Zenletia.Kablok.Runtime.matcher;
			using Zenletia.Kablok.Runtime.utils;

			using pm=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq;

			/// <summary>
			/// Each instance fixes one rule body through closureid, and getcopy rebuilds that body
			/// over another environment. The matcher methods below share one convention: a pattern
			/// that fails returns KStream.theEmptyStream, and a pattern that succeeds returns a
			/// Frame. Callers compare the result with theEmptyStream by reference, so a matcher
			/// changed to return null or to throw on failure would break every caller's test.
			/// </summary>
			[System.Serializable]
			public class RuleClosure9:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

				/// <summary>
				/// Argument match for closureid 3. It accepts a list of exactly one element and
				/// binds that element to m49676 in a fresh frame. The condition rejects the empty
				/// list and any list with a second cell. For example, (x) yields a frame holding
				/// m49676 = x, while () and (x y) both yield KStream.theEmptyStream. On success,
				/// apply evaluates BuildSolutionExpression in the extended environment.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame starts empty as PairFrame.nil, so the returned frame holds only the
			// binding added below. It never carries bindings left over from an earlier call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				// The element is cast to Flowable and stored as it is. No evaluation happens here,
				// so later lookups of m49676 see the raw argument expression.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Builds and evaluates one nested call: z154311 is applied to a four-member list.
				/// Its members are the keywords z154549 and m54302, then the m49676 value, then
				/// z149699 applied to six entries. Every name is looked up in env at call time, so
				/// the method only works in the environment that apply extends after
				/// BindFirstArgument has bound m49676.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSolutionExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each of the six entries has the shape m50148 applied to (K, m49928 applied to
			// (z153927 applied to (m49676 value, K))). K is taken in turn from m53682, m53688,
			// z153829, z153765 and z149941. The sixth entry uses z154313 as its outer keyword and
			// m53682 as the key passed to z153927, so its inner lookup reads the same key as the
			// first entry. Lists are built as a.crossCons(b.crossCons(Compound.nil)), giving (a
			// b).
			return env.lookupVariable(pm.SymbolCatalog.z154311).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154549)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54302)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(env.lookupVariable(pm.SymbolCatalog.z149699).apply(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m53682)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m53682)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m53688)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m53688)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z153829)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z153829)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z153765)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z153765)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z149941)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z149941)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				env.lookupVariable(pm.SymbolCatalog.m50148).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154313)).crossCons(env.lookupVariable(pm.SymbolCatalog.m49928).apply(env.lookupVariable(pm.SymbolCatalog.z153927).apply(env.lookupVariable(pm.SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m53682)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
				(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

				/// <summary>
				/// Argument match for closureid 1, which needs exactly six elements. The first four
				/// are bound in order to z154647, m54550, m54536 and z154583. The fifth must be
				/// equalp to Keywords.m54646 or Keywords.m54390 and is then bound to z154645. The
				/// sixth is bound to z154565. For example, (a b c d K e) with a suitable K
				/// succeeds. A list of five or seven elements fails with the empty stream.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings accumulate in this one frame as cells are peeled off. addBinding returns
			// the extended frame, so each result is assigned back to cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each block below checks for the end of the list before reading car. A list that ends
			// early therefore stops the whole match with the empty stream instead of reading past
			// the last cell.
			bool _cont = ((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if((_cont == false))
			{
				// First element goes to z154647. ExecuteRuleBody later applies ApplySymbol to it
				// with Keywords.m54302 to choose its branch.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154647, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			_cont = ((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if((_cont == false))
			{
				// Second element goes to m54550. ExecuteRuleBody uses it to compute the starting
				// value of m54548.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54550, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			_cont = ((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if((_cont == false))
			{
				// Third element goes to m54536. ExecuteQueryRule reads it, and z154547 and
				// ResolveGoalForm use it as an argument.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54536, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			_cont = ((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if((_cont == false))
			{
				// Fourth element goes to z154583. SolveFirstGoal and AssertRuleClause scan it as a
				// segment, and RunAssertSequence passes it to z149705.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154583, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			_cont = ((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if((_cont == false))
			{
				// The fifth element goes through ContinueWithFrame, which can yield more than one
				// frame. flatmap therefore runs label 14 once for each frame. The tail (exp).cdr
				// is captured in state now, and BindTrailingArgument checks it inside call.
				return ContinueWithFrame((exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{(exp).cdr, env, globals, }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Label 14 continuation that ends the id 1 argument match. Whatever follows the
				/// fifth element must be exactly one element. That element is bound to z154565 on
				/// top of the frame passed in by flatmap. SetupAlternativeState and
				/// ExecuteAlternativeStep later apply z154565 as a function.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154565, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Tests the fifth element through InterleaveMatches. For each frame that results,
				/// label 13 (BindExpression) adds a binding of the element itself to z154645. The
				/// element is placed in the state array so the continuation binds the argument
				/// value rather than the frame that flatmap passes as arg.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable failcont = null;
			failcont=InterleaveMatches(exp, cframe, env, globals);
			return failcont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp, env, globals, }));
		}

				/// <summary>
				/// Label 13 body. It records the whole fifth element under z154645.
				/// EvaluateConditionalClause later passes z154645 through ApplySymbol with m54646
				/// and m54390 again.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154645, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

				/// <summary>
				/// Offers two alternatives. A test against Keywords.m54646 is computed now and
				/// interleaved with a promise, label 12, that tests Keywords.m54390 when the stream
				/// asks for it. tempFrame holds the incoming frame, so the deferred test starts
				/// from the same bindings. An element equal to either keyword produces a frame; if
				/// it equals neither, both sides are empty.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable failcont = null;
			failcont=MatchSecondLiteral(exp, cframe, env, globals);
			return failcont.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, tempFrame, env, globals, }));
		}

				/// <summary>
				/// Literal test by equalp. On a match it passes the frame through unchanged and
				/// adds no binding; otherwise it returns the empty stream. It is reached only
				/// through the label 12 promise.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54390))==false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

				/// <summary>
				/// The same literal test against Keywords.m54646. InterleaveMatches calls it
				/// directly, so this alternative is computed before the promise.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54646))==false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

				/// <summary>
				/// Body for closureid 1, run once the six arguments are bound. It defines seven
				/// variables in a fixed order and then chooses a branch. z154533 comes from
				/// ExecuteQueryRule over m54536. z154547 combines z154177 and z154001 results over
				/// m54536. m54548 comes from ApplySymbol with z154549 and m54550. z154551 and
				/// m54552 start as TRUE, z151903 as z149699 applied to no arguments, and z154553 as
				/// Compound.nil. Each define result is discarded after forceAllSolutions, so that
				/// definition is evaluated before the next line reads the environment.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.z154533, env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(ExecuteQueryRule(env, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154105)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.z154547, env.lookupVariable(pm.SymbolCatalog.z150441).apply(env.lookupVariable(pm.SymbolCatalog.z154177).apply(env.lookupVariable(pm.SymbolCatalog.m54536).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z151017))
.crossCons(env.lookupVariable(pm.SymbolCatalog.z154001).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.m51018, env.lookupVariable(pm.SymbolCatalog.z151019)).apply(env.lookupVariable(pm.SymbolCatalog.m54536).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.m54548, env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154549))
.crossCons(env.lookupVariable(pm.SymbolCatalog.m54550).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.z154551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))
.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.m54552, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))
.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.z151903, env.lookupVariable(pm.SymbolCatalog.z149699).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.z154553, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
.forceAllSolutions();
			// If applying z154647 to Keywords.m54302 gives FALSE, the result is m54554 called with
			// no arguments. A test on the head of Globals.TRUE decides between that call and
			// FALSE. Any other head goes on to EvaluateConditionalClause. Only the head of the
			// applied stream is compared, so later solutions are not looked at.
			return (env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.z154647).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54302)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				?((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)):env.lookupVariable(pm.SymbolCatalog.m54554).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
				:EvaluateConditionalClause(env, globals);
		}

				/// <summary>
				/// Runs one of two update sequences on z151903 and forces it. It then derives the
				/// answer from m54548, the fifth argument held in z154645, and the updated z151903.
				/// The update must finish first because both answers read z151903.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// result is TRUE only when m54364 is true and m54644 is FALSE. For example, m54364
			// TRUE with m54644 FALSE gives TRUE, which selects RunAssertionThenSolve below. Every
			// other combination gives FALSE and selects RunAssertSequence.
			if(env.lookupVariable(pm.SymbolCatalog.m54364).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				if(env.lookupVariable(pm.SymbolCatalog.m54644).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Holding a true m54644 as FALSE inverts it, so the pair of ifs computes
					// m54364 and not m54644.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					result=result1;
				}
				else
					result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
				result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((result.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?RunAssertSequence(env, globals):RunAssertionThenSolve(env, globals)).forceAllSolutions();
			// When m54548 is FALSE, the fifth argument decides. If ApplySymbol accepts it with
			// m54646, the result is m54384 applied with z151903's elements as its arguments
			// through crossAppend onto Compound.nil; otherwise the result is z151903 itself. When
			// m54548 is true, z151365 compares m51282 of z151903 with Keywords.m52098. A FALSE
			// comparison returns m54554 with no arguments, and any other value returns m51224
			// applied to z151903.
			return (env.lookupVariable(pm.SymbolCatalog.m54548).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				?((env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.z154645).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54646)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					?((env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.z154645).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m54390)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						?((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)):env.lookupVariable(pm.SymbolCatalog.z151903))
						:env.lookupVariable(pm.SymbolCatalog.z151903))
					:env.lookupVariable(pm.SymbolCatalog.m54384).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
				:((env.lookupVariable(pm.SymbolCatalog.z151365).apply(env.lookupVariable(pm.SymbolCatalog.m51282).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.m52098)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					?env.lookupVariable(pm.SymbolCatalog.m54554).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					:env.lookupVariable(pm.SymbolCatalog.m51224).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}

				/// <summary>
				/// Runs two updates to z151903 in order. AssertRuleClause is forced first, so its
				/// setVariable has landed before SolveFirstGoal reads z151903 and extends it again.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionThenSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			AssertRuleClause(env, globals).forceAllSolutions();
			return SolveFirstGoal(env, globals);
		}

				/// <summary>
				/// Looks for the first element of the segment held in z154583 that has the form
				/// (m50148 z154385 X). When one is found, X is appended to z151903's elements,
				/// z149699 is applied to the joined list, and the result is stored back in z151903.
				/// If z154583 is not a SegmentAtom or no element fits, the method returns z149699
				/// applied to no arguments and leaves z151903 as it was.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z154583).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchSegmentAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of cont is adjoined. Alternatives that the segment scan
				// could still produce for later elements are not pulled here.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				// For example, with z151903 holding (p q) and m49948 bound to r,
				// z151903.crossAppend((r)) gives (p q r), and z149699 is applied to that list. The
				// value returned by setVariable becomes this method's result.
				return env.setVariable(pm.SymbolCatalog.z151903, env.lookupVariable(pm.SymbolCatalog.z149699).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossAppend(env.lookupVariable(pm.SymbolCatalog.m49948).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return env.lookupVariable(pm.SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}

				/// <summary>
				/// Entry to the segment scan. Only a SegmentAtom is searched, through the list
				/// returned by segmentValue. Any other value fails at once with the empty stream.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Starts the scan with both the current position and the segment start at the head
				/// of the list.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}

				/// <summary>
				/// Scans exp from left to right for the first element that MatchFirstElement
				/// accepts. isegAsAtom spans from iseg to the current position and is bound to
				/// m50426, so on a match it holds the skipped prefix. For example, with (a b c)
				/// where only b matches, the loop fails on a, moves exp to (b c) and sets the end
				/// there, then matches b, leaving m50426 over (a).
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame from before the m50426 binding is kept for the resume promise. A resumed
			// scan therefore binds m50426 afresh instead of stacking a second binding on top of
			// this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			// The atom starts empty, with start and end both at exp. When the first element
			// matches at once, the bound prefix holds no elements.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegAsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The atom is bound before the loop and then changed through setEnd. The bound value
			// therefore reflects the position where the scan stopped, not where it began.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m50426, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)isegAsAtom));
			while((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				if((cont=MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns the current match interleaved with a promise, label 11, that
					// restarts the scan at the next cell. Later matching elements then appear as
					// further alternatives in the stream.
					return cont.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, iseg, tempFrame, env, globals, }));
				}
				else
				{
					// Advancing exp and moving the end of the prefix together keeps the prefix in
					// step with the element about to be tested.
					exp=exp.cdr;
					isegAsAtom.setEnd(exp);
				}
			}
			// Reached only when the loop has used up exp. With exp now Compound.nil,
			// MatchFirstElement returns the empty stream.
			return MatchFirstElement(exp, cframe, env, globals);
		}

				/// <summary>
				/// Matches the head element with MatchFunctorBody. For each frame that results,
				/// label 10 (MatchSegmentStart) binds the remaining tail. An empty list fails.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				return MatchFunctorBody((exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{(exp).cdr, env, globals, }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Label 10 body. It passes the tail twice so that AddSegmentBinding receives it as
				/// both exp and iseg.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds z150153 to a SegmentAtom running from exp to Compound.nil, which is every
			// element after the one that matched. For example, after b matches in (a b c), z150153
			// spans (c).
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z150153, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// Accepts only a form whose functor is m50148, as decided by
				/// WfeHelper.wfeFunctorCheckExpression; a null result counts as no match. The cdr
				/// of the returned form, its argument list, goes on to MatchTwoElementForm.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m50148)))) != null)
			{
				return MatchTwoElementForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly two arguments, the first equalp to Keywords.z154385, and binds
				/// the second to m49948. (z154385 v) binds v. (z154385) and (z154385 v w) fail on
				/// length, and (k v) with any other k fails on the keyword.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp).Length()== 2 )==false)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if((exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154385))==false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				exp=exp.cdr;
			// After the keyword is dropped, car is the second argument. The Length check above
			// guarantees it exists.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49948, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
			exp=exp.cdr;
			return cframe;
		}

				/// <summary>
				/// Works like SolveFirstGoal over the segment in z154583, but looks for an element
				/// of the form (m50148 z154313 (m54384 args...)). The args segment bound to z154609
				/// is spliced onto z151903's elements, and z149699 is applied to the whole list.
				/// For example, z151903 = (p) with args (r s) gives z149699 applied to (p r s).
				/// With no such element, z151903 is not changed.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertRuleClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z154583).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchAssertSegmentAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				// z154609 holds a SegmentAtom, so crossAppend joins its elements one by one rather
				// than adding the segment as a single member.
				return env.setVariable(pm.SymbolCatalog.z151903, env.lookupVariable(pm.SymbolCatalog.z149699).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossAppend(env.lookupVariable(pm.SymbolCatalog.z154609).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return env.lookupVariable(pm.SymbolCatalog.z149699).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}

				/// <summary>
				/// Only a SegmentAtom value of z154583 is scanned. Anything else fails at once.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchAssertElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts the scan with both the current position and the segment start at the head of
			// the list.
			return MatchAssertTail(exp, exp, cframe, env, globals);
		}

				/// <summary>
				/// Same left-to-right scan as MatchSegmentElements. The prefix is bound to m50426
				/// and the scan resumes through label 9. The frame saved before that binding is the
				/// one the resumed scan starts from.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegAsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m50426, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)isegAsAtom));
			while((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				// The first element accepted by MatchAssertFirst ends the loop. Later candidates
				// come only from the label 9 promise.
				if((cont=MatchAssertFirst(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return cont.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{exp, iseg, tempFrame, env, globals, }));
				}
				else
				{
					exp=exp.cdr;
					isegAsAtom.setEnd(exp);
				}
			}
			// Reached with exp at Compound.nil, so this call returns the empty stream.
			return MatchAssertFirst(exp, cframe, env, globals);
		}

				/// <summary>
				/// Tests the head element with MatchAssertFunctor. For each frame that results,
				/// label 8 binds the remaining tail to z150153.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				return MatchAssertFunctor((exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{(exp).cdr, env, globals, }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindAssertSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Label 8 binding: z150153 spans from exp to the end of the list, that is, the
			// elements after the match.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z150153, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Requires functor m50148 and hands the argument list to MatchAssertBody.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m50148)))) != null)
			{
				return MatchAssertBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Checks that the arguments are exactly (z154313 Y): the first must be equalp to
				/// Keywords.z154313 and Y must be the last cell. Y must then be an m54384 form.
				/// (z154313) fails because nothing follows, and (z154313 Y Z) fails because Y has a
				/// successor.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool cond = (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154313))==false);
			if(((cond)==false))
			{
				exp=exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			cond = (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || 
							((exp.cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if(((cond)==false))
			return MatchAssertCall((exp).car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Accepts a form with functor m54384. Its whole argument list, of any length
				/// including none, becomes the segment that BindAssertArgumentSegment binds.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m54384)))) != null)
			{
				return MatchAssertArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindAssertArgumentSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds z154609 to a SegmentAtom over the argument list. AssertRuleClause splices this
			// segment into z151903. An empty argument list adds nothing.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154609, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// Applies z149705 to a new id 2 closure and the z154583 value, and forces the
				/// result so every call z149705 makes on the closure has finished before z151903 is
				/// read below. The closure is built over this same env, so its setVariable calls
				/// change the variables that ExecuteRuleBody defined.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(pm.SymbolCatalog.z149705).apply(new pm.RuleClosure9(2, env, globals).crossCons(env.lookupVariable(pm.SymbolCatalog.z154583)
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
.forceAllSolutions();
			// z151903 is replaced by z151359 applied to it only when EvaluateAssertResult finds a
			// SegmentAtom element inside it. Otherwise z151903 keeps whatever value the closure
			// calls left.
			return env.setVariable(pm.SymbolCatalog.z151903, (EvaluateAssertResult(env, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(pm.SymbolCatalog.z151903):env.lookupVariable(pm.SymbolCatalog.z151359).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}

				/// <summary>
				/// Returns Globals.TRUE when the head of z151903 is a SegmentAtom containing at
				/// least one element that is itself a SegmentAtom, and Globals.FALSE otherwise. The
				/// frames built while matching are dropped, because only success or failure is
				/// used.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z151903).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The comparison with theEmptyStream is the whole test: any frame, however many
			// bindings it has, counts as a match.
			if((cont=MatchAssertionSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

				/// <summary>
				/// A value of z151903 that is not a SegmentAtom fails here, which makes
				/// EvaluateAssertResult return FALSE.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchAssertionStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchAssertionElements(exp, exp, cframe, env, globals);
		}

				/// <summary>
				/// Same scan shape as MatchSegmentElements, binding the prefix to m49754 and
				/// resuming through label 7. EvaluateAssertResult only looks at whether the first
				/// attempt is empty, so further alternatives are not pulled.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegAsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49754, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)isegAsAtom));
			while((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				// A hit here means the current element is itself a SegmentAtom.
				if((cont=MatchAssertionTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return cont.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, tempFrame, env, globals, }));
				}
				else
				{
					exp=exp.cdr;
					isegAsAtom.setEnd(exp);
				}
			}
			// Reached after the list is used up; returns the empty stream.
			return MatchAssertionTail(exp, cframe, env, globals);
		}

				/// <summary>
				/// Tests the head element with MatchAssertionItem. Through label 6, it binds the
				/// tail after that element to z150153.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				return MatchAssertionItem((exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{(exp).cdr, env, globals, }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindAssertionSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Label 6 binding of the remaining elements to z150153.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z150153, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// The element itself must be a SegmentAtom, and its contents are bound to z149775
				/// as a new SegmentAtom. A nested segment with no elements still matches, because
				/// the binding step does not check length.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchAssertionItemStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionItemStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindAssertionItemSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionItemSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z149775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// Argument match for closureid 2. It requires exactly one argument and binds it to
				/// m49676, which ResolveGoalForm reads as the goal to handle. RunAssertSequence
				/// creates closures of this id.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Entry for the id 2 body after apply has adjoined the m49676 frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ResolveGoalForm(env, globals);
		}

				/// <summary>
				/// Handles one goal of the form (m50148 A B), binding A to m54560 and B to z154561.
				/// Any other shape returns Compound.nil and leaves the environment untouched. The
				/// result depends on A and on the state variables z154551, m54552 and m54548. Some
				/// branches overwrite z151903, z154553 and those state variables, so the order in
				/// which goals arrive affects later ones.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.m49676).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchGoalFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				// First branch: A is accepted by ApplySymbol together with Keywords.z154303.
				if(env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.m54560).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154303))
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Tests whether ApplySymbol accepts z154177 applied to m54536 together with
					// the m50574 value. A true result is held as FALSE, which inverts it.
					if(env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.z154177).apply(env.lookupVariable(pm.SymbolCatalog.m54536).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(pm.SymbolCatalog.m50574).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						result=result1;
					}
					else
						result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					// A FALSE from the inverted test, meaning the apply held, yields TRUE with no
					// changes. TRUE yields SetupAlternativeState, which overwrites z151903 and
					// flips m54548 and z154551.
					result=(result.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):SetupAlternativeState(env, globals);
				}
				else
				{
					// Otherwise the goal counts only while both z154551 and m54552 are still true.
					// SetupAlternativeState clears z154551 and ExecuteAlternativeStep clears
					// m54552, so after either has run, this path returns Compound.nil. The
					// condition is an or of three tests through labels 5, 4 and 3: A with z154313,
					// then A with z154385, then the m54574 check.
					if(env.lookupVariable(pm.SymbolCatalog.z154551).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result=((env.lookupVariable(pm.SymbolCatalog.m54552).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)):env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.m54560).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154313))
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{env, globals, }));
					else
						result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					// A true condition adds the next alternative through ExecuteAlternativeStep. A
					// false one yields Compound.nil, with a test on the head of Globals.TRUE
					// guarding that choice.
					if(result.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result=ExecuteAlternativeStep(env, globals);
					else
					if(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
						result=result1;
					}
					else
						result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				return result;
			}
			else
			{
				// A goal without the (m50148 A B) shape is skipped, and Compound.nil is returned.
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

				/// <summary>
				/// Computes z154553 as z154565 applied to B (z154561) and makes it the whole of
				/// z151903. A SegmentAtom is stored as it is, and any other value is first passed
				/// to z149699. m54548 then becomes TRUE and z154551 FALSE. This closes the second
				/// branch of ResolveGoalForm for later goals and moves EvaluateConditionalClause to
				/// its m54548-true arm.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupAlternativeState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(pm.SymbolCatalog.z154553, env.lookupVariable(pm.SymbolCatalog.z154565).apply(env.lookupVariable(pm.SymbolCatalog.z154561).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// z154553 must be set first, because TestGoalAlternative and both arms of this choice
			// read it.
			env.setVariable(pm.SymbolCatalog.z151903, (TestGoalAlternative(env, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(pm.SymbolCatalog.z149699)
.apply(env.lookupVariable(pm.SymbolCatalog.z154553).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals):env.lookupVariable(pm.SymbolCatalog.z154553)).forceAllSolutions();
			env.setVariable(pm.SymbolCatalog.m54548, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// The value returned by this last setVariable is the goal's result.
			return env.setVariable(pm.SymbolCatalog.z154551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
		}

				/// <summary>
				/// Returns TRUE exactly when the head of z154553 is a SegmentAtom.
				/// BindAlternativeSegment always produces a frame, so the segment's contents never
				/// cause a failure.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestGoalAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z154553).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchAlternativeSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchAlternativeStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49754, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// Label 5 step of the condition in ResolveGoalForm. A symbolic value cannot be
				/// decided and raises UnknownErrorException. Any value other than Globals.FALSE
				/// ends the chain and is returned as it is. FALSE moves on to applying A with
				/// Keywords.z154385 and passes that result to label 4.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// The comparison is by reference with Globals.FALSE, so only that object counts as
			// false here.
			bool cond = (arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(cond)
			{
				return env.lookupVariable(pm.SymbolCatalog.ApplySymbol).apply(env.lookupVariable(pm.SymbolCatalog.m54560).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.Keywords.z154385))
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals, }));
			}
			else
				return arg;
		}

				/// <summary>
				/// Label 4 step. It makes the same symbolic check and returns any value other than
				/// FALSE. On FALSE it evaluates the last alternative: TRUE when the m54574 function
				/// from MUtils.the_sexecuting accepts (z154547, A) and z154533 is FALSE, and FALSE
				/// otherwise. That constant then goes through label 3.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSymbolicBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool cond = (arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(cond)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				if(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.m54574, env.lookupVariable(pm.SymbolCatalog.m54176)).apply(env.lookupVariable(pm.SymbolCatalog.z154547).crossCons(env.lookupVariable(pm.SymbolCatalog.m54560)
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					if(env.lookupVariable(pm.SymbolCatalog.z154533).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// A true z154533 is held as FALSE, so the nested ifs compute "m54574 check
						// holds and z154533 is false".
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						result=result1;
					}
					else
						result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				else
					result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals, }));
			}
			else
				return arg;
		}

				/// <summary>
				/// Final label 3 step. It rejects a symbolic value, maps Globals.FALSE to
				/// Globals.FALSE and returns anything else unchanged.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			bool cond = (arg)==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if(cond)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return arg;
		}

				/// <summary>
				/// Recomputes z154553 as z154565 applied to B. It then replaces z151903 with
				/// z151907 applied to (old z151903, piece), where the piece is z154553 if that is a
				/// SegmentAtom and z149699 applied to it otherwise. m54552 is then set to FALSE, so
				/// no later goal passes the check in ResolveGoalForm.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternativeStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(pm.SymbolCatalog.z154553, env.lookupVariable(pm.SymbolCatalog.z154565).apply(env.lookupVariable(pm.SymbolCatalog.z154561).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Unlike SetupAlternativeState, which overwrites z151903, this line combines the old
			// value with the new piece through z151907.
			env.setVariable(pm.SymbolCatalog.z151903, env.lookupVariable(pm.SymbolCatalog.z151907).apply(env.lookupVariable(pm.SymbolCatalog.z151903).crossCons(((TestRuleSegmentMatched(env, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(pm.SymbolCatalog.z149699).apply(env.lookupVariable(pm.SymbolCatalog.z154553).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals):env.lookupVariable(pm.SymbolCatalog.z154553)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			env.setVariable(pm.SymbolCatalog.m54552, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// Returns TRUE when m54548 is FALSE. Otherwise it also sets z154551 to FALSE and
			// returns the value of that setVariable.
			return (env.lookupVariable(pm.SymbolCatalog.m54548).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):
env.setVariable(pm.SymbolCatalog.z154551, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
		}

				/// <summary>
				/// Returns TRUE exactly when the head of z154553 is a SegmentAtom. BindRuleSegment
				/// always yields a frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRuleSegmentMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z154553).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchRuleSegmentAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchRuleSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49754, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

				/// <summary>
				/// Accepts a form with functor m50148 and passes its argument list to
				/// BindGoalOperands.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m50148)))) != null)
			{
				return BindGoalOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly two operands, binding the first to m54560 and the second to
				/// z154561. (m50148 A) and (m50148 A B C) fail.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp).Length()== 2 ))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54560, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z154561, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Evaluated while ExecuteRuleBody defines z154533. When m54536 is a one-argument
				/// z150509 form, the argument is bound to z149765 and ExecuteQueryBody computes the
				/// value. Any other shape yields Keywords.SuccessFrame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.m54536).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchQueryOperator(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return ExecuteQueryBody(env, globals);
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return pm.Keywords.SuccessFrame;
			}
		}

				/// <summary>
				/// Applies the function that MUtils.the_sexecuting returns for m49784 and the
				/// z149785 value to z149765, and keeps only the head of the result. If that head is
				/// a one-argument z149715 form, the whole form is bound to m51942 and passed to the
				/// z150103 function. Otherwise the result is Compound.nil.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.m49784, env.lookupVariable(pm.SymbolCatalog.z149785)).apply(env.lookupVariable(pm.SymbolCatalog.z149765).
crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchQueryHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.z150103, env.lookupVariable(pm.SymbolCatalog.z149785)).apply(env.lookupVariable(pm.SymbolCatalog.m51942).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

				/// <summary>
				/// Matches the z149715 shape first. Then, through label 2, it records under m51942
				/// the unreduced form, which state captures before the matcher narrows exp.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable failcont = null;
			failcont=MatchQueryFunctor(exp, cframe, env, globals);
			return failcont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, env, globals, }));
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m51942, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.z149715)))) != null)
			{
				return BindQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly one argument and binds it to m49676.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.z150509)))) != null)
			{
				return BindQueryOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly one operand and binds it to z149765.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z149765, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Argument match for closureid 0. It requires exactly one argument and binds it to
				/// z149745, the value that SelectRuleAlternatives classifies.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.z149745, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSelectionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return SelectRuleAlternatives(env, globals);
		}

				/// <summary>
				/// Tries four shapes on the z149745 value in order and takes the first that
				/// matches. A one-argument z149749 form returns m50574 unchanged. So does an m49768
				/// form whose first argument is the bare form (z154519) and which has one argument
				/// after it. Any other two-argument m49768 form goes to ApplyRuleBodyDefinitions. A
				/// one-argument z150509 form yields z154177 of its argument. Anything else returns
				/// m50574.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectRuleAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(pm.SymbolCatalog.z149745).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((cont=MatchSelectionHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return env.lookupVariable(pm.SymbolCatalog.m50574);
			}
			else
			if((cont=MatchRuleHeadForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return env.lookupVariable(pm.SymbolCatalog.m50574);
			}
			else
			if((cont=MatchBinaryRuleClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Example: (m49768 (z154519) v) was already claimed by MatchRuleHeadForm. Only
				// forms like (m49768 u v) with a different u reach here, with u bound to m54002
				// and v to m54520. Swapping this test with the one above would send the (z154519)
				// case here too.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return ApplyRuleBodyDefinitions(env, globals);
			}
			else
			if((cont=MatchRuleBodyClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				// The z150509 argument bound to m54002 is passed alone to z154177.
				return env.lookupVariable(pm.SymbolCatalog.z154177).apply(env.lookupVariable(pm.SymbolCatalog.m54002).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
			{
				cont=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead()));
				return env.lookupVariable(pm.SymbolCatalog.m50574);
			}
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBodyClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.z150509)))) != null)
			{
				return BindRuleBodyVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleBodyVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54002, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Defines m54526 as the m51018 function from MUtils.the_sexecuting applied to
				/// m54002. It then defines m50968 as the z154527 function applied to z149749 of
				/// z154001 of m54526. The second definition reads the first, so their order is
				/// fixed. The result is Keywords.SuccessFrame when z150271 of m50968 is FALSE, and
				/// m50968 itself otherwise.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBodyDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.m54526, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.m51018, env.lookupVariable(pm.SymbolCatalog.z151019)).apply(env.lookupVariable(pm.SymbolCatalog.m54002).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(pm.SymbolCatalog.m50968, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(pm.SymbolCatalog.z154527, env.lookupVariable(pm.SymbolCatalog.z149785)).apply(env.lookupVariable(pm.SymbolCatalog.z149749).apply(env.lookupVariable(pm.SymbolCatalog.z154001).apply(env.lookupVariable(pm.SymbolCatalog.m54526)
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).
crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
))).forceAllSolutions();
			return (env.lookupVariable(pm.SymbolCatalog.z150271).apply(env.lookupVariable(pm.SymbolCatalog.m50968).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.
compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(pm.Keywords.SuccessFrame)):env.lookupVariable(pm.SymbolCatalog.m50968);
		}

				/// <summary>
				/// Accepts a form with functor m49768 and passes its arguments to
				/// BindBinaryRuleVariables.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryRuleClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m49768)))) != null)
			{
				return BindBinaryRuleVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly two arguments, binding the first to m54002 and the second to
				/// m54520. Forms of any other length fail.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBinaryRuleVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp).Length()== 2 ))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54002, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54520, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Accepts a form with functor m49768 and checks its arguments with
				/// BindRuleHeadElements.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.m49768)))) != null)
			{
				return BindRuleHeadElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// The first argument must pass MatchRuleEndForm. For each frame that results,
				/// label 1 checks that exactly one argument follows and binds it to m54520. An
				/// empty argument list fails.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHeadElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false))
			{
				return MatchRuleEndForm((exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{(exp).cdr, env, globals, }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondRuleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				// Label 1 body. The part after the first argument must be a single element, so
				// (m49768 (z154519)) and (m49768 (z154519) v w) both fail here.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54520, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Accepts a z154519 form, and through CheckEmptyRuleTail only one that has no
				/// arguments. (z154519) matches, while (z154519 x) does not.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleEndForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.z154519)))) != null)
			{
				return CheckEmptyRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Succeeds only for an empty list and passes the frame through unchanged.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Matches a one-argument z149749 form, binding its argument to m54002. It then
				/// binds the whole form to m50510 through label 0, using the exp captured in state.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable failcont = null;
			failcont=MatchSelectionFunctor(exp, cframe, env, globals);
			return failcont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals, }));
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectionVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m50510, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pm.SymbolCatalog.z149749)))) != null)
			{
				return MatchSelectionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

				/// <summary>
				/// Requires exactly one argument and binds it to m54002.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((( (exp)==(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )||( ((exp).cdr)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))==false))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pm.SymbolCatalog.m54002, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
				#region A.stubs implementations

				/// <summary>
				/// Dispatches the continuations created above by their labels. For the flatmap
				/// labels, arg is the frame or value produced by the previous step, and state holds
				/// what was captured when the continuation was made. For the promise labels 12, 11,
				/// 9 and 7, state carries the frame to restart from, and arg is not read. A label
				/// outside 0 to 15 returns null.
				/// </summary>
				public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					switch (label) {
					case 15: {
						// Label 15 comes from apply's id 1 path when exp is EndMarker. Each frame
						// is adjoined to this closure's env through the static
						// InternalFunction.addjoinresult member, and ExecuteRuleBody then runs in
						// that environment.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
						result = ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
					}
					case 14: {
						result = BindTrailingArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 13: {
						result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 12: {
						result = MatchFirstLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;
					}
					case 11: {
						// Labels 11, 9 and 7 restart a segment scan one cell past the element that
						// just matched. They reuse the saved start iseg and the frame from before
						// the prefix binding.
						result = MatchSegmentElements((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					}
					case 10: {
						// Labels 10, 8 and 6 bind the tail that follows a matched element. The
						// tail was captured as state[0] when the flatmap was created.
						result = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 9: {
						result = MatchAssertTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					}
					case 8: {
						result = MatchAssertFirstSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 7: {
						result = MatchAssertionElements((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
					}
					case 6: {
						result = MatchAssertionFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 5: {
						// Labels 5, 4 and 3 form the condition chain in ResolveGoalForm. Each
						// receives the previous step's value as arg and either returns it or moves
						// on to the next test.
						result = ReduceConditionCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						break;
					}
					case 4: {
						result = ReduceSymbolicBranch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						break;
					}
					case 3: {
						result = ReduceConstantCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						break;
					}
					case 2: {
						// Labels 2 and 0 add a binding of the whole matched form on top of the
						// frame the functor match produced.
						result = BindQuerySegment((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 1: {
						result = BindSecondRuleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
					case 0: {
						result = BindSelectionVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					}
				default:
						break;
					};
					return result;
				}
				#endregion
				/// <summary>
				/// Selects the body that apply runs: 0 runs SelectRuleAlternatives, 1 runs
				/// ExecuteRuleBody, 2 runs ResolveGoalForm and 3 runs BuildSolutionExpression.
				/// </summary>
				public int closureid = 0;
				/// <summary>
				/// Passes env to ClosureAtom and keeps cid. globals is not stored; apply receives
				/// it again on every call.
				/// </summary>
				public RuleClosure9(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
					: base(env)
				{ closureid = cid; }
			/// <summary>
			/// Matches args for the body chosen by closureid, extends the closure's env with the
			/// first matching frame, and returns that body's result. When the arguments do not fit,
			/// exp decides what comes back.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (closureid) {
				case 2 : {
					cont = BindFirstVariable(args, env, globals);
					if(cont!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Only the head frame of cont is adjoined, so the id 2 body runs once per
						// call.
						result = RunGoalDispatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead())), globals);
					}
						break;
				}
				case 3 : {
					cont = BindFirstArgument(args, env, globals);
					if(cont!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = BuildSolutionExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead())), globals);
					}
						break;
				}
				case 1 : {
					cont = BindRuleHeadArguments(args, env, globals);
					if(cont!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Unless exp is the same object as SymbolCatalog.EndMarker, only the first
						// frame is used. With EndMarker, every frame in cont is run through label
						// 15 instead.
						if((exp != pm.SymbolCatalog.EndMarker)){
							result = ExecuteRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead())), globals);
						}else{
							result = cont.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{globals, }));
						}
					}
						break;
				}
				case 0 : {
					cont = BindFirstRuleVariable(args, env, globals);
					if(cont!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = ExecuteSelectionRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cont.getHead())), globals);
					}
						break;
				}
				};
				// When the arguments do not fit, EndMarker gives the empty stream, a SymbolAtom is
				// returned unchanged, and anything else raises OutOfTheLanguageException. A
				// closureid outside 0 to 3 leaves cont null, so this block is skipped and apply
				// returns null.
				if(cont==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if((exp== pm.SymbolCatalog.EndMarker)){
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						result=exp;
					}else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				return result;
			}
		/// <summary>
		/// Builds a new closure with the same closureid over the given environment. globals is
		/// passed as null, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure9(closureid, env, null);
		}
}}

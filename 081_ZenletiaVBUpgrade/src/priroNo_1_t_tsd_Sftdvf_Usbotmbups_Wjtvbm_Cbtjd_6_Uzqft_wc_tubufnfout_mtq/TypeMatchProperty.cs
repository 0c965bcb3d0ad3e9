/*
 * Matches an expression against five VB migration types and merges the outcomes into one stream of
 * frames. smatch starts from an empty frame. MatchExpression runs the VbBlock test and defers the
 * rest to a GenericPromise, whose label call dispatches to test VbAssignment, VbLabel,
 * VbDeclaration and then VbPredefinedStatement. A passing test contributes the unchanged frame and
 * a failing one the empty stream. The constructor binds the instance in the environment under
 * VbStatement.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
[Serializable]
public class TypeMatchProperty :Property {
		/// <summary>
		/// Runs the VbBlock test now and interleaves it with a promise holding label 3 and the four
		/// arguments, which call unpacks in that same order to run the remaining tests.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				Frame _cframe = cframe;
				Flowable _ret = null;
				_ret = RequireNumberType( exp, cframe, env, globals );
				return _ret.interleave(new GenericPromise(this, 3, new object[] { exp, _cframe, env, globals }));
		}
		/// <summary>
		/// Returns the frame itself as the match result when exp is a VbPredefinedStatement,
		/// otherwise the empty stream; the other Require methods follow this pattern, each with the
		/// type it names in its own test.
		/// </summary>
		public Flowable RequireListType(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(MigrationSymbols.VbPredefinedStatement, exp, env, globals)) {
						return KStream.theEmptyStream;
				} else return cframe;
		}
		public Flowable RequireSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(MigrationSymbols.VbDeclaration, exp, env, globals)) {
						return KStream.theEmptyStream;
				} else return cframe;
		}
		public Flowable RequireAtomType(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(MigrationSymbols.VbLabel, exp, env, globals)) {
						return KStream.theEmptyStream;
				} else return cframe;
		}
		public Flowable RequirePairType(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(MigrationSymbols.VbAssignment, exp, env, globals)) {
						return KStream.theEmptyStream;
				} else return cframe;
		}
		public Flowable RequireNumberType(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if (!AMHelper.isType(MigrationSymbols.VbBlock, exp, env, globals)) {
						return KStream.theEmptyStream;
				} else return cframe;
		}
		/// <summary>
		/// Each label runs one type test and interleaves it with a promise for the next lower
		/// label. State must hold exp, frame, environment and globals at indexes 0 to 3, arg is not
		/// read, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable ret = null;
				switch (label) {
				case 3 : return RequirePairType((Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3])
				.interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3] }));
				case 2 : return RequireAtomType((Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3])
				.interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3] }));
				case 1 : return RequireSymbolType((Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3])
				.interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3] }));
				// Label 0 is the last test, so its result is returned without a further promise.
				case 0 : return RequireListType((Sexp)state[0], (Frame)state[1], 
				(Environment)state[2], (Globals)state[3]);
				} return ret;
}
		/// <summary>
		/// Matching begins from PairFrame.nil, so no bindings are carried in.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
				Flowable _stream_ = null;
				Frame cframe = PairFrame.nil;
				_stream_ = MatchExpression(exp, cframe, env, globals);
				return _stream_;
		}
		/// <summary>
		/// Registering this instance under VbStatement in the given environment makes the property
		/// reachable through that symbol; a null environment fails at once, since defineVariable is
		/// called on it.
		/// </summary>
		public TypeMatchProperty(Environment e, Globals g) {
			env = e;
			globals = g;
			type = MigrationSymbols.VbStatement;
			env.defineVariable(MigrationSymbols.VbStatement, this);
		}
}
}

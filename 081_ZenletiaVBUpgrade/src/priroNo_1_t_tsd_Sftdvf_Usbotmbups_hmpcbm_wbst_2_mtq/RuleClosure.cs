/*
 * Implements one compiled rule-set as a closure whose closureid picks one of four bodies in apply.
 * Bodies 2 and 3 match a single argument and fold it into a running variable. Body 1 takes no
 * arguments and fills the environment with initial values. Body 0 pattern-matches one expression
 * and rewrites it by calling z171 on the bound pieces. Matching produces lazy streams of binding
 * frames, and the streams resume through call, keyed by the label numbers built into
 * GenericInternalFunction and GenericPromise. When no pattern fits, the shared fallback at the end
 * of apply decides what to return.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_2_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;

	using streams = Zenletia.Kablok.Runtime.evaluator.streams;

	using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using environments = Zenletia.Kablok.Runtime.evaluator.environments;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	using ImportUtils = Zenletia.Kablok.Runtime.kni.ImportUtils;

	using exceptions = Zenletia.Kablok.Runtime.exceptions;

	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	/// <summary>
	/// A closure atom that carries only its id. The environment it captured is inherited, and all
	/// of its behaviour lives in the methods below, chosen by closureid.
	/// </summary>
	[Serializable]
	public class RuleClosure : atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs. 0 is the matcher rewrite, 1 is initialisation, 2
		/// accumulates into z1351 and 3 accumulates into m352. Any other value leaves frames null,
		/// so apply skips the fallback and returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not read here; only env reaches the base constructor. That is
		/// why getcopy can pass null for it.
		/// </summary>
		public RuleClosure(int cid, environments.Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Each case first builds a match result: either a frame stream or theEmptyStream when the
		/// arguments do not fit. On a match, the body runs in env extended with the first frame.
		/// exp is the caller's expression and is used only by the fallback.
		/// </summary>
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, Globals globals)
		{
			streams.Flowable result = null;
			streams.Flowable frames = null;

			// Each frame builder returns the frame itself as a Flowable, so getHead() below is
			// cast back to environments.Frame before adjoining.
			switch (closureid)
			{
				// Runs z1385 only when args has exactly one element, which z1387 binds to z1379.
				case 3:
					frames = this.z1387(args, env, globals);
					if (frames != streams.KStream.theEmptyStream)

						result = this.z1385(env.adjoin((environments.Frame) frames.getHead()), globals);
					break;
				// Same shape as case 3, but accumulates into z1351 through z1377.
				case 2:
					frames = this.z1381(args, env, globals);
					if (frames != streams.KStream.theEmptyStream)

						result = this.z1377(env.adjoin((environments.Frame) frames.getHead()), globals);
					break;
				// This body takes no parameters. Only an empty argument list matches, and it runs
				// with an empty frame. Any argument makes the match fail and sends control to the
				// fallback.
				case 1:
					if (args == compounds.Compound.nil)
					{
						frames = environments.PairFrame.nil;

						result = this.m126(env.adjoin((environments.Frame) frames.getHead()), globals);
					}
					else
						frames = streams.KStream.theEmptyStream;
					break;
				// The argument becomes z115. z111 then tries the pattern and either rewrites the
				// argument or returns it unchanged.
				case 0:
					frames = this.z173(args, env, globals);
					if (frames != streams.KStream.theEmptyStream)

						result = this.z111(env.adjoin((environments.Frame) frames.getHead()), globals);
					break;
			}
			// The fallback for a failed match. If exp is the m398 symbol, the result is an empty
			// stream. Any other symbol is returned unchanged. Anything else throws
			// OutOfTheLanguageException, carrying exp.
			if (frames == streams.KStream.theEmptyStream)
				if (exp == SymbolTable3.m398)

					result = streams.KStream.theEmptyStream;
				else
					if (exp is atoms.SymbolAtom)

						result = exp;
					else
						throw new exceptions.OutOfTheLanguageException(exp);

			// This is null only when closureid is outside 0 to 3.
			return result;
		}

		/// <summary>
		/// Matches a parameter list of exactly one element. It returns a frame binding z1379 to
		/// that element, or theEmptyStream otherwise.
		/// </summary>
		public streams.Flowable z1387(compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame bindings = environments.PairFrame.nil;
			// The test is true only when exp is non-empty and its cdr is nil. For example, (x)
			// passes, while () and (x y) both fail.
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				bindings = bindings.addBinding(new environments.Binding(SymbolTable3.z1379, (streams.Flowable) exp.car));
				return bindings;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Folds the bound argument into m352. It calls m74 with z1379, then calls m378 with that
		/// result and the current m352 value, and stores the result back in m352. The returned
		/// stream is whatever setVariable gives back. m352 starts as an m74() result in m126.
		/// </summary>
		public streams.Flowable z1385(environments.Environment env, Globals globals)
		{
			return env.setVariable(SymbolTable3.m352, (env.lookupVariable(SymbolTable3.m378).apply((env.lookupVariable(SymbolTable3.m74).apply((env.lookupVariable(SymbolTable3.z1379).crossCons(compounds.Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolTable3.m352).crossCons(compounds.Compound.nil)), null, globals)));
		}

		/// <summary>
		/// Identical to z1387 and binds the same symbol z1379; only the body that follows differs.
		/// </summary>
		public streams.Flowable z1381(compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame bindings = environments.PairFrame.nil;
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				bindings = bindings.addBinding(new environments.Binding(SymbolTable3.z1379, (streams.Flowable) exp.car));
				return bindings;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like z1385, but the running value is z1351, so closure 2 and closure 3 each accumulate
		/// separately. z1351 also starts as an m74() result in m126.
		/// </summary>
		public streams.Flowable z1377(environments.Environment env, Globals globals)
		{
			return env.setVariable(SymbolTable3.z1351, (env.lookupVariable(SymbolTable3.m378).apply((env.lookupVariable(SymbolTable3.m74).apply((env.lookupVariable(SymbolTable3.z1379).crossCons(compounds.Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolTable3.z1351).crossCons(compounds.Compound.nil)), null, globals)));
		}

		/// <summary>
		/// Initialisation body for closure 1. It runs a long, ordered series of assignments into
		/// env and forces each returned stream with forceAllSolutions before the next statement.
		/// Later steps read variables set by earlier ones, such as z1339 being read after its own
		/// setup. The final assignment is returned without being forced.
		/// </summary>
		public streams.Flowable m126(environments.Environment env, Globals globals)
		{
			// Builds z1127 by calling m74 on 31 results, each from m14 applied to a pair of
			// MigrationConstants. Each pair list is cached in its static field through the ??
			// assignment, so it is allocated on the first call and reused after that.
			env.setVariable(SymbolTable3.z1127, env.lookupVariable(SymbolTable3.m74).apply(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m130 ?? (MigrationConstants.m130 = new compounds.Compound((Sexp) MigrationConstants.m128, new compounds.Compound((Sexp) MigrationConstants.z1129, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m132 ?? (MigrationConstants.m132 = new compounds.Compound((Sexp) MigrationConstants.z1131, new compounds.Compound((Sexp) MigrationConstants.z1129, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1135 ?? (MigrationConstants.z1135 = new compounds.Compound((Sexp) MigrationConstants.z1133, new compounds.Compound((Sexp) MigrationConstants.m134, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1137 ?? (MigrationConstants.z1137 = new compounds.Compound((Sexp) MigrationConstants.m136, new compounds.Compound((Sexp) MigrationConstants.m134, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m140 ?? (MigrationConstants.m140 = new compounds.Compound((Sexp) MigrationConstants.m138, new compounds.Compound((Sexp) MigrationConstants.z1139, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1143 ?? (MigrationConstants.z1143 = new compounds.Compound((Sexp) MigrationConstants.z1141, new compounds.Compound((Sexp) MigrationConstants.m142, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m146 ?? (MigrationConstants.m146 = new compounds.Compound((Sexp) MigrationConstants.m144, new compounds.Compound((Sexp) MigrationConstants.z1145, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m148 ?? (MigrationConstants.m148 = new compounds.Compound((Sexp) MigrationConstants.z1147, new compounds.Compound((Sexp) MigrationConstants.z1145, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m150 ?? (MigrationConstants.m150 = new compounds.Compound((Sexp) MigrationConstants.z1149, new compounds.Compound((Sexp) MigrationConstants.z1129, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m152 ?? (MigrationConstants.m152 = new compounds.Compound((Sexp) MigrationConstants.z1151, new compounds.Compound((Sexp) MigrationConstants.z1129, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m154 ?? (MigrationConstants.m154 = new compounds.Compound((Sexp) MigrationConstants.z1153, new compounds.Compound((Sexp) MigrationConstants.z1129, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1157 ?? (MigrationConstants.z1157 = new compounds.Compound((Sexp) MigrationConstants.z1155, new compounds.Compound((Sexp) MigrationConstants.m156, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m160 ?? (MigrationConstants.m160 = new compounds.Compound((Sexp) MigrationConstants.m158, new compounds.Compound((Sexp) MigrationConstants.z1159, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1163 ?? (MigrationConstants.z1163 = new compounds.Compound((Sexp) MigrationConstants.z1161, new compounds.Compound((Sexp) MigrationConstants.m162, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m166 ?? (MigrationConstants.m166 = new compounds.Compound((Sexp) MigrationConstants.m164, new compounds.Compound((Sexp) MigrationConstants.z1165, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1169 ?? (MigrationConstants.z1169 = new compounds.Compound((Sexp) MigrationConstants.z1167, new compounds.Compound((Sexp) MigrationConstants.m168, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1171 ?? (MigrationConstants.z1171 = new compounds.Compound((Sexp) MigrationConstants.m170, new compounds.Compound((Sexp) MigrationConstants.m168, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1173 ?? (MigrationConstants.z1173 = new compounds.Compound((Sexp) MigrationConstants.m172, new compounds.Compound((Sexp) MigrationConstants.m168, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m176 ?? (MigrationConstants.m176 = new compounds.Compound((Sexp) MigrationConstants.m174, new compounds.Compound((Sexp) MigrationConstants.z1175, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1179 ?? (MigrationConstants.z1179 = new compounds.Compound((Sexp) MigrationConstants.z1177, new compounds.Compound((Sexp) MigrationConstants.m178, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1181 ?? (MigrationConstants.z1181 = new compounds.Compound((Sexp) MigrationConstants.m180, new compounds.Compound((Sexp) MigrationConstants.m178, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m184 ?? (MigrationConstants.m184 = new compounds.Compound((Sexp) MigrationConstants.m182, new compounds.Compound((Sexp) MigrationConstants.z1183, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1187 ?? (MigrationConstants.z1187 = new compounds.Compound((Sexp) MigrationConstants.z1185, new compounds.Compound((Sexp) MigrationConstants.m186, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m190 ?? (MigrationConstants.m190 = new compounds.Compound((Sexp) MigrationConstants.m188, new compounds.Compound((Sexp) MigrationConstants.z1189, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1193 ?? (MigrationConstants.z1193 = new compounds.Compound((Sexp) MigrationConstants.z1191, new compounds.Compound((Sexp) MigrationConstants.m192, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.m196 ?? (MigrationConstants.m196 = new compounds.Compound((Sexp) MigrationConstants.m194, new compounds.Compound((Sexp) MigrationConstants.z1195, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1199 ?? (MigrationConstants.z1199 = new compounds.Compound((Sexp) MigrationConstants.z1197, new compounds.Compound((Sexp) MigrationConstants.m198, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1201 ?? (MigrationConstants.z1201 = new compounds.Compound((Sexp) MigrationConstants.m200, new compounds.Compound((Sexp) MigrationConstants.m198, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1203 ?? (MigrationConstants.z1203 = new compounds.Compound((Sexp) MigrationConstants.m202, new compounds.Compound((Sexp) MigrationConstants.m198, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1205 ?? (MigrationConstants.z1205 = new compounds.Compound((Sexp) MigrationConstants.m204, new compounds.Compound((Sexp) MigrationConstants.m198, compounds.Compound.nil))), null, globals).crossCons(
				env.lookupVariable(SymbolTable3.m14).apply(MigrationConstants.z1207 ?? (MigrationConstants.z1207 = new compounds.Compound((Sexp) MigrationConstants.m206, new compounds.Compound((Sexp) MigrationConstants.m198, compounds.Compound.nil))), null, globals).crossCons(compounds.Compound.nil)
				)))))))))))))))))))))))))))))), null, globals)).forceAllSolutions();
			// Default values follow. Many variables get a fresh result of m8 or m74 called with no
			// arguments; others get Globals.FALSE, Globals.TRUE or a MigrationConstants value.
			env.setVariable(SymbolTable3.m208, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1209, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m210, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1211, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m212, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			// These store MigrationConstants values directly, cast to streams.Flowable, with no
			// call in between. The same m218 value is given to several variables.
			env.setVariable(SymbolTable3.z1213, (streams.Flowable) MigrationConstants.m214).forceAllSolutions();
			env.setVariable(SymbolTable3.z1215, (streams.Flowable) MigrationConstants.m216).forceAllSolutions();
			env.setVariable(SymbolTable3.z1217, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.z1219, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m220, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.z1221, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m222, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1223, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m224, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1225, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m226, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1227, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m228, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1229, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m230, (streams.Flowable) MigrationConstants.z1231).forceAllSolutions();
			env.setVariable(SymbolTable3.m232, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1233, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m234, (streams.Flowable) MigrationConstants.z1235).forceAllSolutions();
			env.setVariable(SymbolTable3.m236, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1237, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m238, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1239, env.lookupVariable(SymbolTable3.m240).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1241, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m242, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1243, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m244, Globals.FALSE).forceAllSolutions();

			// Starts a three-way chain. z1249 is called with the result of m250 (given a fresh
			// z1251() result and m252) and with z1255. Label 10 routes each result to m246, which
			// tries z1249 again with m254 and then with z1253 while the result is FALSE. The first
			// non-FALSE value ends the chain.
			streams.Flowable results = env.lookupVariable(SymbolTable3.z1249).apply(env.lookupVariable(SymbolTable3.m250).apply(env.lookupVariable(SymbolTable3.z1251).apply(compounds.Compound.nil, null, globals).crossCons(((Sexp) MigrationConstants.m252).crossCons(compounds.Compound.nil)), null, globals).crossCons(((Sexp) MigrationConstants.z1255).crossCons(compounds.Compound.nil)), null, globals);
			RuleClosure helper = this;
			// The label must match case 10 in call, and state must hold env then globals, because
			// call reads state[0] and state[1] in that order.
			int label = 10;
			object[] state = new object[2];
			state[0] = env;
			state[1] = globals;
			// Stores the negation of the chain's first result. z1245 becomes TRUE only when all
			// three z1249 calls yield FALSE, and FALSE as soon as one yields anything else.
			env.setVariable(SymbolTable3.z1245, results.flatmap(new GenericInternalFunction(helper, label, state)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).forceAllSolutions();

			// Both variables get a z1257 result, one from the value of m258 and one from the value
			// of m260.
			env.setVariable(SymbolTable3.m256, env.lookupVariable(SymbolTable3.z1257).apply(env.lookupVariable(SymbolTable3.m258).crossCons(compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1259, env.lookupVariable(SymbolTable3.z1257).apply(env.lookupVariable(SymbolTable3.m260).crossCons(compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Invokes the z1261 member that MUtils.the_sexecuting resolves against the m262 value,
			// with no arguments. Only its forced effect matters; the result is discarded.
			MUtils.the_sexecuting(SymbolTable3.z1261, env.lookupVariable(SymbolTable3.m262)).apply(compounds.Compound.nil, null, globals).forceAllSolutions();

			// Resolves the z1263 member against the same m262 value. It is called below with one
			// argument.
			streams.Flowable setter = MUtils.the_sexecuting(SymbolTable3.z1263, env.lookupVariable(SymbolTable3.m262));
			// Runs the same z1249/m250 query as above, this time with m264 and z1265. Any
			// non-FALSE head becomes Globals.TRUE, so the setter always receives one of the two
			// boolean atoms.
			streams.Flowable flag = env.lookupVariable(SymbolTable3.z1249).apply(env.lookupVariable(SymbolTable3.m250).apply(env.lookupVariable(SymbolTable3.z1251).apply(compounds.Compound.nil, null, globals).crossCons(((Sexp) MigrationConstants.m264).crossCons(compounds.Compound.nil)), null, globals).crossCons(((Sexp) MigrationConstants.z1265).crossCons(compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : Globals.FALSE;
			// Passes the normalised flag as the setter's only argument and forces the call.
			setter.apply(flag.crossCons(compounds.Compound.nil), null, globals).forceAllSolutions();

			env.setVariable(SymbolTable3.m266, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1267, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m268, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1269, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m270, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1271, env.lookupVariable(SymbolTable3.m272).apply(env.lookupVariable(SymbolTable3.z1273).crossCons(compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m274, env.lookupVariable(SymbolTable3.m272).apply(env.lookupVariable(SymbolTable3.z1275).crossCons(compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m276, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1277, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m278, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1279, Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolTable3.m280, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1281, env.lookupVariable(SymbolTable3.m282).apply(MigrationConstants.z1283 ?? (MigrationConstants.z1283 = new compounds.Compound((Sexp) Globals.FALSE, compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m284, env.lookupVariable(SymbolTable3.m282).apply(MigrationConstants.z1283 ?? (MigrationConstants.z1283 = new compounds.Compound((Sexp) Globals.FALSE, compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1285, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m286, env.lookupVariable(SymbolTable3.z1287).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m288, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1289, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m290, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1291, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m292, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1293, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m294, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1295, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m296, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1297, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m298, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1299, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m300, env.lookupVariable(SymbolTable3.z1301).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m302, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1303, Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolTable3.m304, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1305, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m306, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1307, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m308, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1309, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m310, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1311, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m312, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1313, (streams.Flowable) MigrationConstants.m218).forceAllSolutions();
			env.setVariable(SymbolTable3.m314, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1315, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m316, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1317, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m318, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1319, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m320, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1321, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m322, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.z1323, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable3.m324, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1325, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m326, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1327, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m328, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1329, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m330, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			// Stores the default encoding's web name from StandardModule, wrapped as a string
			// atom. The next two lines differ from the surrounding assignments: they go through
			// defineVariable, whose result is cast to Sexp before forcing.
			env.setVariable(SymbolTable3.z1331, (streams.Flowable) ImportUtils.wrapString(Utils.GetDefaultEncodingWebName())).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable3.m332, env.lookupVariable(SymbolTable3.m8).apply(compounds.Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable3.z1333, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals))).forceAllSolutions();
			env.setVariable(SymbolTable3.m334, Globals.FALSE).forceAllSolutions();
			// Stores the result of calling the m336 member of the z1337 value with the m338 value
			// as its argument.
			env.setVariable(SymbolTable3.z1335, MUtils.the_sexecuting(SymbolTable3.m336, env.lookupVariable(SymbolTable3.z1337)).apply(env.lookupVariable(SymbolTable3.m338).crossCons(compounds.Compound.nil), null, globals)).forceAllSolutions();

			// condition is TRUE only when that same m336 call on m338 is non-FALSE and m340, given
			// z1129 and z1339, yields FALSE. In that case z1339 is replaced by m74 applied to
			// z1339, z1129, m142 and z1141. Otherwise the ternary yields Globals.TRUE, a value
			// with nothing to do, so both branches have a Flowable type for forceAllSolutions.
			streams.Flowable condition;
			// The m336 call is made again here instead of reading z1335, so it runs a second time.
			if (MUtils.the_sexecuting(SymbolTable3.m336, env.lookupVariable(SymbolTable3.z1337)).apply(env.lookupVariable(SymbolTable3.m338).crossCons(compounds.Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// A non-FALSE m340 result makes condition FALSE, which skips the update of z1339.
				if (env.lookupVariable(SymbolTable3.m340).apply(((Sexp) MigrationConstants.z1129).crossCons(env.lookupVariable(SymbolTable3.z1339).crossCons(compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
					condition = Globals.FALSE;
				else
					condition = Globals.TRUE;
			}
			else
				condition = Globals.FALSE;
			(condition.getHead() == Globals.FALSE ? (streams.Flowable) Globals.TRUE : env.setVariable(SymbolTable3.z1339, env.lookupVariable(SymbolTable3.m74).apply(env.lookupVariable(SymbolTable3.z1339).crossCons(((Sexp) MigrationConstants.z1129).crossCons(((Sexp) MigrationConstants.m142).crossCons(((Sexp) MigrationConstants.z1141).crossCons(compounds.Compound.nil)))), null, globals))).forceAllSolutions();

			// More variables are reset to fresh m74() or zero-argument function results.
			env.setVariable(SymbolTable3.z1341, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m342, env.lookupVariable(SymbolTable3.z1343).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m344, env.lookupVariable(SymbolTable3.z1345).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m346, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1347, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m348, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1349, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m350, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			// These set the starting values that closures 2 and 3 later fold their arguments into,
			// through z1377 and z1385.
			env.setVariable(SymbolTable3.z1351, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m352, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1353, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m354, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1355, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m356, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1357, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();

			// Holds the m74 function itself, not a call result, so it can be applied to the
			// combined list built below.
			streams.Flowable makeList = env.lookupVariable(SymbolTable3.m74);
			streams.Flowable firstPart;
			// firstPart is m74 applied to z1359 when the m336 member, asked about the z1361 value,
			// answers non-FALSE, and m74 with no arguments otherwise.
			if (MUtils.the_sexecuting(SymbolTable3.m336, env.lookupVariable(SymbolTable3.z1337)).apply(env.lookupVariable(SymbolTable3.z1361).crossCons(compounds.Compound.nil), null, globals).getHead() != Globals.FALSE)
				firstPart = env.lookupVariable(SymbolTable3.m74).apply(MigrationConstants.m360 ?? (MigrationConstants.m360 = new compounds.Compound((Sexp) MigrationConstants.z1359, compounds.Compound.nil)), null, globals);
			else
				firstPart = env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals);
			streams.Flowable secondPart;
			// secondPart is chosen the same way, using the m364 value and the constant m362.
			if (MUtils.the_sexecuting(SymbolTable3.m336, env.lookupVariable(SymbolTable3.z1337)).apply(env.lookupVariable(SymbolTable3.m364).crossCons(compounds.Compound.nil), null, globals).getHead() != Globals.FALSE)
				secondPart = env.lookupVariable(SymbolTable3.m74).apply(MigrationConstants.z1363 ?? (MigrationConstants.z1363 = new compounds.Compound((Sexp) MigrationConstants.m362, compounds.Compound.nil)), null, globals);
			else
				secondPart = env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals);
			// Appends firstPart, then secondPart, then the two constants z1175 and z1365, and
			// applies makeList to the result. For example, when both checks succeed, the list is
			// the m74 result for z1359, then the one for m362, then z1175 and z1365.
			env.setVariable(SymbolTable3.m358, makeList.apply(firstPart.crossAppend(secondPart.crossAppend(((Sexp) MigrationConstants.z1175).crossCons(((Sexp) MigrationConstants.z1365).crossCons(compounds.Compound.nil)))), null, globals)).forceAllSolutions();

			// More variables receive fresh m74() results or Globals.FALSE.
			env.setVariable(SymbolTable3.m366, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1367, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m368, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.z1369, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable3.m370, Globals.FALSE).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable3.z1371, compounds.Compound.nil)).forceAllSolutions();
			// z1371 is first defined as an empty compound, on the line above; then its value is
			// passed as the sole argument to the m372 function.
			env.lookupVariable(SymbolTable3.m372).apply(env.lookupVariable(SymbolTable3.z1371).crossCons(compounds.Compound.nil), null, globals).forceAllSolutions();
			env.setVariable(SymbolTable3.z1373, Globals.FALSE).forceAllSolutions();
			// This is the only assignment in the body that is not forced here. Its stream becomes
			// the result of apply for closure 1.
			return env.setVariable(SymbolTable3.m374, env.lookupVariable(SymbolTable3.m74).apply(compounds.Compound.nil, null, globals));
		}

		/// <summary>
		/// Step reached through label 10. A symbolic condition is rejected with
		/// UnknownErrorException. FALSE moves on to the next query (z1249 with m254), whose results
		/// go to label 9. Any other constant is returned as the chain's answer.
		/// </summary>
		public streams.Flowable m246(Sexp arg, environments.Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				// Same query shape as the one that reached this step. Only the second argument to
				// z1249 changes, to m254.
				streams.Flowable results = env.lookupVariable(SymbolTable3.z1249).apply(env.lookupVariable(SymbolTable3.m250).apply(env.lookupVariable(SymbolTable3.z1251).apply(compounds.Compound.nil, null, globals).crossCons(((Sexp) MigrationConstants.m252).crossCons(compounds.Compound.nil)), null, globals).crossCons(((Sexp) MigrationConstants.m254).crossCons(compounds.Compound.nil)), null, globals);
				RuleClosure helper = this;
				int label = 9;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return results.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Step reached through label 9. It works like m246, but the next query uses z1253 and
		/// continues at label 8.
		/// </summary>
		public streams.Flowable z1247(Sexp arg, environments.Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				streams.Flowable results = env.lookupVariable(SymbolTable3.z1249).apply(env.lookupVariable(SymbolTable3.m250).apply(env.lookupVariable(SymbolTable3.z1251).apply(compounds.Compound.nil, null, globals).crossCons(((Sexp) MigrationConstants.m252).crossCons(compounds.Compound.nil)), null, globals).crossCons(((Sexp) MigrationConstants.z1253).crossCons(compounds.Compound.nil)), null, globals);
				RuleClosure helper = this;
				int label = 8;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return results.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Last step of the chain, reached through label 8. A symbolic value throws; otherwise the
		/// value is returned, FALSE included, so this is where the chain ends.
		/// </summary>
		public streams.Flowable m248(Sexp arg, environments.Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Frame builder for closure 0. It matches exactly one argument and binds it to z115, with
		/// the same rule as z1387.
		/// </summary>
		public streams.Flowable z173(compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame bindings = environments.PairFrame.nil;
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				bindings = bindings.addBinding(new environments.Binding(SymbolTable3.z115, (streams.Flowable) exp.car));
				return bindings;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only delegates; closure 0's body is z113.
		/// </summary>
		public streams.Flowable z111(environments.Environment env, Globals globals)
		{
			return z113(env, globals);
		}

		/// <summary>
		/// Builds a trial expression by calling m14 with z115 and the value of m16, then matches it
		/// against the nested pattern starting at m70. Only the first solution of the match is
		/// used.
		/// </summary>
		public streams.Flowable z113(environments.Environment env, Globals globals)
		{
			// getHead() takes the first element of the m14 result, which is what m70 then checks.
			Sexp matchtrial = (env.lookupVariable(SymbolTable3.m14).apply(env.lookupVariable(SymbolTable3.z115).crossCons((env.lookupVariable(SymbolTable3.m16)).crossCons(compounds.Compound.nil)), null, globals)).getHead();
			streams.Flowable matchresult = null;
			environments.Frame cframe = environments.PairFrame.nil;
			// Matching starts from an empty frame, and each level of the pattern adds its own
			// bindings to it.
			if ((matchresult = this.m70(matchtrial, cframe, env, globals)) != streams.KStream.theEmptyStream)
			{
				// The first frame of the match stream is adjoined, so any later solutions are
				// never examined.
				env = env.adjoin((environments.Frame) matchresult.getHead());
				// On success, returns z171 applied to the z115, m20 and m36 values bound during
				// matching.
				return env.lookupVariable(SymbolTable3.z171).apply(env.lookupVariable(SymbolTable3.z115).crossCons(env.lookupVariable(SymbolTable3.m20).crossCons(env.lookupVariable(SymbolTable3.m36).crossCons(compounds.Compound.nil))), null, globals);
			}
			else
			{
				// On failure, adjoins an empty frame and returns the original z115 value
				// unchanged.
				matchresult = environments.PairFrame.nil;
				env = env.adjoin((environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolTable3.z115);
			}
		}

		/// <summary>
		/// Outermost pattern level. The expression must pass WfeHelper's functor check against m14;
		/// the arguments after the functor then go to z169. A null from the check means no match.
		/// </summary>
		public streams.Flowable m70(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable3.m14)) != null)
			{
				return this.z169(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The argument list must hold at least two entries. The first is bound to z115. Exactly
		/// one more must follow, and it goes to m68. For example, (a s) matches with s checked
		/// next, while (a) and (a s t) give theEmptyStream.
		/// </summary>
		public streams.Flowable z169(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != compounds.Compound.nil)
			{
				// This rebinds z115 in the match frame to the first argument of the matched
				// expression.
				cframe = cframe.addBinding(new environments.Binding(SymbolTable3.z115, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			// Same one-remaining-element test as in z1387, applied to the rest after the first
			// argument.
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				return this.m68(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The remaining argument must be a SegmentAtom. Its list of elements is then scanned for a
		/// split point by z167.
		/// </summary>
		public streams.Flowable m68(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp is atoms.SegmentAtom)
			{
				return this.z167(((atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the initial segment iseg equal to the whole list, so prefixes can
		/// be measured from its start.
		/// </summary>
		public streams.Flowable z167(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return this.z117(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position of exp as the matched element. m66 holds the prefix before that
		/// position, and z157 matches the element and binds the suffix after it. The first position
		/// that yields matches returns them, interleaved with a promise that resumes the scan one
		/// element later.
		/// </summary>
		public streams.Flowable z117(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// The frame is kept without the m66 binding, so a resumed scan can add a fresh prefix
			// binding instead of stacking a second one.
			environments.Frame bindingframe = cframe;
			streams.Flowable r = null;
			// The prefix covers iseg up to but not including exp, so it is empty on the first
			// pass.
			atoms.SegmentAtom prefix = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m66, (streams.Flowable) prefix));
			// For example, take the list (a b c). If a fails, exp becomes (b c) and the prefix is
			// (a). If b matches, its solutions are returned and label 7 later resumes at (c) with
			// a new prefix (a b).
			while (exp != compounds.Compound.nil)
			{
				// A non-empty stream means at least one match at this position. Later positions
				// are deferred to the promise, not computed now.
				if ((r = this.z157(exp, cframe, env, globals)) != streams.KStream.theEmptyStream)
				{
					streams.Flowable matchesrest = r;
					RuleClosure helper = this;
					int label = 7;
					// call's case 7 takes state[0].cdr, so the resumed scan starts after the
					// current position and reuses iseg and the frame without the prefix.
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = bindingframe;
					state[3] = env;
					state[4] = globals;
					return matchesrest.interleave(new GenericPromise(helper, label, state));
				}
				// Moves to the next element. setEnd widens the prefix object that is already bound
				// to m66 in cframe, so the binding is not redone.
				exp = exp.cdr;
				prefix.setEnd(exp);
			}
			// By now exp is nil, and z157 returns theEmptyStream for nil, so no match ends without
			// a selected element.
			return this.z157(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the current element with m54. Label 6 then sends each resulting frame, together
		/// with the tail after the element, to m18, which binds the suffix.
		/// </summary>
		public streams.Flowable z157(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != compounds.Compound.nil)
			{
				streams.Flowable r1 = this.m54(exp.car, cframe, env, globals);
				RuleClosure helper = this;
				int label = 6;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return r1.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the tail as both current and initial segment; z155 uses only the first.
		/// </summary>
		public streams.Flowable m18(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return this.z155(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m56 to a segment running from exp to the end of the list, which is the suffix
		/// after the matched element. It returns the new frame as a one-frame result.
		/// </summary>
		public streams.Flowable z155(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m56, (streams.Flowable) new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}

		/// <summary>
		/// Second pattern level, applied to a segment element. It uses the same m14 functor check
		/// as m70, and its arguments go to z153.
		/// </summary>
		public streams.Flowable m54(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable3.m14)) != null)
			{
				return this.z153(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument to m20 and filters the frame with the guard in z125. Label 5
		/// passes each surviving frame, with the remaining arguments, to z119.
		/// </summary>
		public streams.Flowable z153(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != compounds.Compound.nil)
			{
				// z123 builds the frame with m20 bound, and z125 keeps it only if m22 accepts it.
				streams.Flowable r1 = this.z125(this.z123(exp.car, cframe, env, globals), env, globals);
				RuleClosure helper = this;
				int label = 5;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return r1.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The arguments after the first must be exactly one entry, and it goes to m52.
		/// </summary>
		public streams.Flowable z119(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				return this.m52(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// That entry must be a SegmentAtom. Its elements are scanned by m26 for the innermost
		/// element pattern.
		/// </summary>
		public streams.Flowable m52(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp is atoms.SegmentAtom)
			{
				return this.z151(((atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the inner scan with the whole list as the initial segment.
		/// </summary>
		public streams.Flowable z151(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return this.m26(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Inner counterpart of z117. It binds the prefix to m50, matches elements with z141, and
		/// resumes through label 4 instead of 7. The splitting and widening work exactly as traced
		/// in z117.
		/// </summary>
		public streams.Flowable m26(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			environments.Frame bindingframe = cframe;
			streams.Flowable r = null;
			atoms.SegmentAtom prefix = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m50, (streams.Flowable) prefix));
			while (exp != compounds.Compound.nil)
			{
				if ((r = this.z141(exp, cframe, env, globals)) != streams.KStream.theEmptyStream)
				{
					streams.Flowable matchesrest = r;
					RuleClosure helper = this;
					int label = 4;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = bindingframe;
					state[3] = env;
					state[4] = globals;
					return matchesrest.interleave(new GenericPromise(helper, label, state));
				}
				exp = exp.cdr;
				prefix.setEnd(exp);
			}
			return this.z141(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element with m38. Label 3 hands each frame, with the tail, to z127, which
		/// binds the tail to m40.
		/// </summary>
		public streams.Flowable z141(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != compounds.Compound.nil)
			{
				streams.Flowable r1 = this.m38(exp.car, cframe, env, globals);
				RuleClosure helper = this;
				int label = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return r1.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the tail to z139, which uses only its first argument.
		/// </summary>
		public streams.Flowable z127(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return this.z139(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m40 to the segment from exp to the end of the list and returns the frame.
		/// </summary>
		public streams.Flowable z139(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m40, (streams.Flowable) new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}

		/// <summary>
		/// Innermost pattern level. It uses the same m14 functor check, and its arguments go to
		/// z137.
		/// </summary>
		public streams.Flowable m38(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable3.m14)) != null)
			{
				return this.z137(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument to z129 and filters the frame with guard m32 through z135.
		/// Label 2 then requires exactly one remaining argument, which m28 binds to m36.
		/// </summary>
		public streams.Flowable z137(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != compounds.Compound.nil)
			{
				streams.Flowable r1 = this.z135(this.z133(exp.car, cframe, env, globals), env, globals);
				RuleClosure helper = this;
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return r1.flatmap(new GenericInternalFunction(helper, label, state));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one element must remain, and it is bound to m36. Its value is later passed to
		/// z171 in z113.
		/// </summary>
		public streams.Flowable m28(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m36, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Guard filter for the innermost level. With the candidate frame adjoined, it evaluates
		/// m32. An empty result rejects the frame. A single value rejects it only if it is FALSE. A
		/// multi-value result is filtered lazily, with label 1 turning each non-FALSE value back
		/// into the frame.
		/// </summary>
		public streams.Flowable z135(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			streams.Flowable results;
			if (matchresult == streams.KStream.theEmptyStream)
			{
				return streams.KStream.theEmptyStream;
			}
			results = null;
			results = this.m32(env.adjoin((environments.Frame) matchresult), globals);
			if (results == streams.KStream.theEmptyStream)
			{
				results = streams.KStream.theEmptyStream;
			}
			else
			{
				// A singleton is compared directly with Globals.FALSE, so a single non-FALSE value
				// keeps the frame once.
				if (results.isSingletonStream())
				{
					if (results != Globals.FALSE)
					{
						results = matchresult;
					}
					else
					{
						results = streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// When the guard yields several values, the frame appears once for each
					// non-FALSE value.
					streams.Flowable contin = results;
					RuleClosure helper = this;
					int label = 1;
					object[] state = new object[1];
					state[0] = matchresult;
					results = contin.flatmap(new GenericInternalFunction(helper, label, state));
				}
			}
			return results;
		}

		/// <summary>
		/// Guard for the innermost element. It calls m30 with the value of z131, read from the
		/// environment, and the z129 value just bound.
		/// </summary>
		public streams.Flowable m32(environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable3.m30).apply(env.lookupVariable(SymbolTable3.z131).crossCons((env.lookupVariable(SymbolTable3.z129)).crossCons(compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds the z129 binding for the current element and returns the frame as a one-frame
		/// result.
		/// </summary>
		public streams.Flowable z133(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(SymbolTable3.z129, (streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same filter as z135, applied to the m22 guard, and it continues through label 0 instead
		/// of 1.
		/// </summary>
		public streams.Flowable z125(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			streams.Flowable results;
			if (matchresult == streams.KStream.theEmptyStream)
			{
				return streams.KStream.theEmptyStream;
			}
			results = null;
			results = this.m22(env.adjoin((environments.Frame) matchresult), globals);
			if (results == streams.KStream.theEmptyStream)
			{
				results = streams.KStream.theEmptyStream;
			}
			else
			{
				if (results.isSingletonStream())
				{
					if (results != Globals.FALSE)
					{
						results = matchresult;
					}
					else
					{
						results = streams.KStream.theEmptyStream;
					}
				}
				else
				{
					streams.Flowable contin = results;
					RuleClosure helper = this;
					int label = 0;
					object[] state = new object[1];
					state[0] = matchresult;
					results = contin.flatmap(new GenericInternalFunction(helper, label, state));
				}
			}
			return results;
		}

		/// <summary>
		/// Guard for the middle level. It calls z121 with the m20 value and the z115 value bound at
		/// the outer level.
		/// </summary>
		public streams.Flowable m22(environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable3.z121).apply((env.lookupVariable(SymbolTable3.m20)).crossCons(env.lookupVariable(SymbolTable3.z115).crossCons(compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds the m20 binding and returns the frame.
		/// </summary>
		public streams.Flowable z123(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(SymbolTable3.m20, (streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Continuation dispatcher for the labels passed to GenericInternalFunction and
		/// GenericPromise. Each case unpacks state in the order its creator stored it, and arg is
		/// the stream element being processed.
		/// </summary>
		public override streams.Flowable call(int label, object[] state, Sexp arg)
		{
			streams.Flowable result = null;
			switch (label)
			{
				// Labels 10 to 8 are the successive steps of the FALSE-testing chain started in
				// m126.
				case 10:
					result = this.m246(arg, (environments.Environment) state[0], (Globals) state[1]);
					break;
				case 9:
					result = this.z1247(arg, (environments.Environment) state[0], (Globals) state[1]);
					break;
				case 8:
					result = this.m248(arg, (environments.Environment) state[0], (Globals) state[1]);
					break;
				// Labels 7 and 4 resume segment scans one element past the position saved in
				// state[0]. Labels 6 and 3 bind suffixes; labels 5 and 2 continue with the
				// remaining arguments.
				case 7:
					result = this.z117(((compounds.Compound) state[0]).cdr, (compounds.Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (Globals) state[4]);
					break;
				// Here arg is the frame produced by the element match, so it is cast to
				// environments.Frame.
				case 6:
					result = this.m18((compounds.Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					result = this.z119((compounds.Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = this.m26(((compounds.Compound) state[0]).cdr, (compounds.Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					result = this.z127((compounds.Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = this.m28((compounds.Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (Globals) state[2]);
					break;
				// Labels 1 and 0 filter guard results: FALSE drops the candidate, and any other
				// value yields the frame saved in state[0].
				case 1:
					if (arg == Globals.FALSE)
					{
						return streams.KStream.theEmptyStream;
					}
					result = (streams.Flowable) state[0];
					break;
				case 0:
					if (arg == Globals.FALSE)
					{
						return streams.KStream.theEmptyStream;
					}
					result = (streams.Flowable) state[0];
					break;
			}
			return result;
		}

		/// <summary>
		/// Makes a closure with the same id bound to the given env. The constructor ignores
		/// globals, so null is passed.
		/// </summary>
		public override atoms.ClosureAtom getcopy(environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}

}

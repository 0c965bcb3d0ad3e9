/*
 * Implements five rewrite closures, chosen by closureid, that match an argument list of
 * s-expressions into frames of bindings keyed by RuleSymbols names and then build a result from
 * those bindings. Closures 0 and 1 take an RsRef value, an Id form and a Seq block. Nested
 * SchMatcherFunc classes walk the block and bind mutable SegmentAtom ranges such as S1, S2 and S3,
 * and the two builders splice those ranges into a new Seq that is handed to the
 * ApplyDataReadersPatterns value. Closure 3 maps closure 4 over the elements of a compound, and
 * closure 4 reports any changed element through the shared AreChanges variable. Matching produces
 * lazy streams. GenericInternalFunction and GenericPromise carry a numeric label and a state array
 * back into each class's call method, which resumes the step that label names.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is picked in apply by closureid, from 0 to 4. The constructor
	/// passes its environment to the base class, and apply and call read it back as env, so every
	/// lookup a closure makes resolves against the environment it was created or copied with.
	/// </summary>
	[Serializable]
	public class SchemeFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply and is carried over unchanged by getcopy. SolveGoal
		/// creates instances with id 4 while it runs.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are stored. The globals that the methods use arrive later through the
		/// globals parameter of apply.
		/// </summary>
		public SchemeFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Argument parser for closure 3. It binds the first argument to RsRef and the second to
		/// ReadVar in a fresh frame, and the third argument must be the last one, so exactly three
		/// arguments are accepted. For (r v (f a b)) the frame holds RsRef=r and ReadVar=v, and (f
		/// a b) goes on to EvaluateBody. With two or four arguments the empty stream is returned,
		/// and apply falls through to its unmatched tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			// An identity comparison with Compound.nil is the end-of-list test used throughout
			// this file. Each missing argument ends the parse with the empty stream before any
			// further binding is added.
			bool check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Rejects the call when there is no third argument or when anything follows it.
			check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				return EvaluateBody(exp.car, frame, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds OriginalStructure to the third argument so that SolveGoal can return it untouched
		/// when no element changes. It then continues through call label 6, which hands each
		/// resulting frame, together with the same expression, to EvaluateExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.OriginalStructureSymbol, exp));
			ans = cframe;
			SchemeFormClosure self = this;
			int funcId = 6;
			// The state array holds expression, environment and globals in the order that case 6
			// of call reads them back.
			object[] state = new object[]{exp, env, globals};
			return ans.flatmap(new GenericInternalFunction(self, funcId, state));
		}

		/// <summary>
		/// Plain forwarder that serves as the target of call label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateChecked(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts the body only when WfeHelper.wfeCheckExpression returns non-null. That result is
		/// cast to Compound and split into head and rest. A null result gives the empty stream, so
		/// a body the check rejects leaves closure 3 unmatched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
			stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (stored != null)
			{
				return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Functor to the head of the compound, then passes the rest to BindSegment as both
		/// current position and segment start. For (f a b), Functor is f and the rest (a b)
		/// continues. A nil compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FunctorSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Elements to a SegmentAtom that runs from exp to the end of the list, so for the
		/// rest (a b) Elements covers a and b. The frame itself is returned as the single-solution
		/// stream that apply adjoins to the closure's environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ElementsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Rewrites the compound bound by closure 3. It first defines AreChanges as FALSE. It then
		/// lets MapSegment apply a new closure 4, built over this environment, to the Elements
		/// segment, and defines the outcome as TransformedElements. Each closure 4 call may set
		/// AreChanges to TRUE, so the flag is read only after the mapping. With no change, the
		/// OriginalStructure value comes back as is. Otherwise Eval is applied to the functor and
		/// the optimized environment, and the value it yields is applied to the transformed
		/// elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.AreChangesSymbol, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(RuleSymbols.TransformedElementsSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new SchemeFormClosure(4, env, globals).crossCons(env.lookupVariable(RuleSymbols.ElementsSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Both definitions above are forced with forceAllSolutions before this test reads the
			// flag, so the mapping and any AreChanges update made by closure 4 happen first.
			if ((object) env.lookupVariable(RuleSymbols.AreChangesSymbol).getHead() == (object) Globals.FALSE)
			{
				// Returning OriginalStructure hands back the very expression that was matched, for
				// the case where every element mapped to a value Eq did not report as different.
				return env.lookupVariable(RuleSymbols.OriginalStructureSymbol);
			}

			// TransformedElements is passed with crossAppend, so its items become separate
			// arguments rather than one list argument. For Functor f and transformed elements (a2
			// b2), the value obtained from Eval receives a2 and b2.
			return env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.TransformedElementsSymbol).crossAppend(Compound.nil), null, globals);
		}

		/// <summary>
		/// Argument parser for closure 4. Exactly one argument is accepted and bound to X. Zero or
		/// two arguments give the empty stream, which sends apply to its unmatched tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, exp.car));
				return frame;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 4. It applies DataReadersRecursiveTransformation to RsRef, ReadVar and
		/// X, defines the outcome as Result and returns Result. RsRef and ReadVar are looked up
		/// through the environment the instance was created with; for instances made in SolveGoal,
		/// that is the environment holding closure 3's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertUnique(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.DataReadersRecursiveTransformationSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEqual;
			// notEqual becomes TRUE only when Eq returns FALSE. Any other result from Eq counts as
			// equal.
			if ((object) env.lookupVariable(RuleSymbols.EqSymbol).apply(env.lookupVariable(RuleSymbols.ResultSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE)
			{
				notEqual = Globals.FALSE;
			}
			else
			{
				notEqual = Globals.TRUE;
			}
			// An unchanged element leaves AreChanges as it is, so a single changed element keeps
			// the flag TRUE for the rest of the mapping.
			if ((object) notEqual.getHead() == (object) Globals.FALSE)
			{
				Globals.TRUE.forceAllSolutions();
			}
			else
			{
				env.setVariable(RuleSymbols.AreChangesSymbol, Globals.TRUE).forceAllSolutions();
			}
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}

		/// <summary>
		/// Argument parser for closure 2. The list must have length 3, and its items are bound in
		/// order to RsRef, ReadVar and NotSupportedStruct. Any other length, including the empty
		/// list, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NotSupportedStructSymbol, exp.car));
				return frame;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2. It sets DataReadersPatternResult to the third argument and returns
		/// that same argument, so the call yields its third argument while recording it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetStoredResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, env.lookupVariable(RuleSymbols.NotSupportedStructSymbol)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.NotSupportedStructSymbol);
		}

		/// <summary>
		/// Argument parser for closure 1. It binds RsRef to the first argument and checks the
		/// second with DispatchCheckedExpression. Through call label 4 it then matches the
		/// remaining arguments with MatchHeadOfExpression. BuildFinalResult later reads RsRef,
		/// ReadVar, Sch and the segment bindings from the frames that survive.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = DispatchCheckedExpression(exp.car, frame, env, globals);
				SchemeFormClosure self = this;
				int funcId = 4;
				// exp.cdr is captured before flatmap runs, so every frame produced for the second
				// argument is matched against the same remaining arguments.
				object[] state = new object[]{exp.cdr, env, globals};
				return matches.flatmap(new GenericInternalFunction(self, funcId, state));
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining argument, the third, and runs MatchSchArgs over it with a
		/// SegmentPatternMatcher. The flatmap then hands each frame to SchMatcherInternalFunction
		/// under the Sch symbol, with a second, newly built matcher list. A missing third argument,
		/// or a fourth one, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadOfExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.SegmentPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.SegmentPatternMatcher(env), null), exp.car, env));
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the second argument is an Id form with a single operand, which
		/// CheckFunctorExpression binds as ReadVarName. Through call label 3 it then binds ReadVar
		/// to the whole Id form. For (id n), ReadVarName is n and ReadVar is (id n).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			ans = CheckFunctorExpression(exp, cframe, env, globals);
			SchemeFormClosure self = this;
			int funcId = 3;
			object[] state = new object[]{exp, env, globals};
			return ans.flatmap(new GenericInternalFunction(self, funcId, state));
		}

		/// <summary>
		/// Continuation for label 3. exp is the whole second argument saved in state, not anything
		/// taken from the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp));
			return cframe;
		}

		/// <summary>
		/// Accepts only what wfeFunctorCheckExpression returns for IdSymbol. The cdr of that result
		/// is treated as the operand list and goes to BindCarFrame; a null result ends the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
			stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
			if (stored != null)
			{
				return BindCarFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one operand and binds it to ReadVarName, so (id) and (id a b) both give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCarFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarNameSymbol, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds the result of closure 1 from the adjoined bindings. The block is rebuilt as a Seq
		/// of S1, S2, one While form and S3. The While form's condition is Call(Dot(RsRef,
		/// Id(z1169273))) and its body is a Seq of LoopCode1 followed by LoopCode2. The new block
		/// is wrapped with Sch in a Power form and passed with RsRef and ReadVar to
		/// ApplyDataReadersPatterns. The matched Def item and Do item are not copied themselves;
		/// only their segments and the rebuilt condition carry over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFinalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyPatterns = env.lookupVariable(RuleSymbols.ApplyDataReadersPatternsSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsRef = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable readVar = env.lookupVariable(RuleSymbols.ReadVarSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable power = env.lookupVariable(RuleSymbols.PowerSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(RuleSymbols.SchSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(RuleSymbols.SeqSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = env.lookupVariable(RuleSymbols.S1Symbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = env.lookupVariable(RuleSymbols.S2Symbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable whileForm = env.lookupVariable(RuleSymbols.WhileSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(RuleSymbols.CallSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(RuleSymbols.DotSymbol);
			// A second lookup of the same RsRef symbol, used as the first operand of the Dot form.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsRefTarget = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(RuleSymbols.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
			// The one-item argument list for Id is built on first use and cached in the static
			// MigrationConstants.m169274. After that, both builders reuse that one Compound.
			if (MigrationConstants.m169274 != null)
			{
				idArgs = MigrationConstants.m169274;
			}
			else
			{
				idArgs = new Compound((Sexp) MigrationConstants.z1169273, (Compound) Compound.nil);
				MigrationConstants.m169274 = idArgs;
			}
			// crossCons adds a single item and crossAppend splices a segment's items. For S1=(a),
			// S2=(b) and S3=(c), the Seq receives a, b, the While form and c as its four operands.
			return applyPatterns.apply(
				rsRef.crossCons(
					readVar.crossCons(
						power.apply(
							sch.crossCons(
								seq.apply(
									s1.crossAppend(
										s2.crossAppend(
											whileForm.apply(
												call.apply(
													dot.apply(
														rsRefTarget.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)),
														null, globals).crossCons(Compound.nil),
													null, globals).crossCons(
														env.lookupVariable(RuleSymbols.SeqSymbol).apply(
															env.lookupVariable(RuleSymbols.LoopCode1Symbol).crossAppend(env.lookupVariable(RuleSymbols.LoopCode2Symbol).crossAppend(Compound.nil)),
															null, globals).crossCons(Compound.nil)),
												null, globals).crossCons(env.lookupVariable(RuleSymbols.S3Symbol).crossAppend(Compound.nil)))),
									null, globals).crossCons(Compound.nil)),
							null, globals).crossCons(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Argument parser for closure 0. It binds RsRef from the first argument, applies
		/// DispatchFirstForm's Id-form checks to the second, and through call label 1 runs
		/// MatchEachArgument on the rest. It mirrors MatchAndDispatch, except that the third
		/// argument is matched by WrappedPatternMatcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			check = (object) exp == (object) Compound.nil;
			if (! check)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = DispatchFirstForm(exp.car, frame, env, globals);
				SchemeFormClosure self = this;
				int funcId = 1;
				// The state array holds the arguments after the second one, the environment and
				// globals, in the order that case 1 of call reads them.
				object[] state = new object[]{exp.cdr, env, globals};
				return matches.flatmap(new GenericInternalFunction(self, funcId, state));
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the same rule as MatchHeadOfExpression: exactly one argument may remain. That
		/// argument is matched by MatchSchArgs with WrappedPatternMatcher, and each frame is then
		/// passed to SchMatcherInternalFunction under the Sch symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.WrappedPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.WrappedPatternMatcher(env), null), exp.car, env));
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 0 counterpart of DispatchCheckedExpression. It binds ReadVarName through
		/// CheckFunctor and then, through call label 0, binds ReadVar to the whole Id form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			ans = CheckFunctor(exp, cframe, env, globals);
			SchemeFormClosure self = this;
			int funcId = 0;
			object[] state = new object[]{exp, env, globals};
			return ans.flatmap(new GenericInternalFunction(self, funcId, state));
		}

		/// <summary>
		/// Continuation for label 0. exp is the whole second argument saved in state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp));
			return cframe;
		}

		/// <summary>
		/// Requires an Id form as checked by wfeFunctorCheckExpression and passes its operand list
		/// to BindSecondArg. A null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
			stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
			if (stored != null)
			{
				return BindSecondArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one Id operand and binds it to ReadVarName, so any other operand count
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
			if (! check)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarNameSymbol, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds the result of closure 0. The new Seq consists of S1, S2, one If form and S3. The
		/// If form's condition is Call(Dot(RsRef, Id(z1169273))), followed by the IfCode items. It
		/// is wrapped with Sch in a Power form and passed with RsRef and ReadVar to
		/// ApplyDataReadersPatterns. Compared with the matched block, the Def item is dropped and
		/// the If condition, which was the ReadVar value, is replaced by the call form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOutputExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyPatterns = env.lookupVariable(RuleSymbols.ApplyDataReadersPatternsSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsRef = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable readVar = env.lookupVariable(RuleSymbols.ReadVarSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable power = env.lookupVariable(RuleSymbols.PowerSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(RuleSymbols.SchSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(RuleSymbols.SeqSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s1 = env.lookupVariable(RuleSymbols.S1Symbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s2 = env.lookupVariable(RuleSymbols.S2Symbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifForm = env.lookupVariable(RuleSymbols.IfSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(RuleSymbols.CallSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(RuleSymbols.DotSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsRefTarget = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(RuleSymbols.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
			// Uses the same lazily filled static cache as BuildFinalResult, so whichever builder
			// runs first creates the shared list.
			if (MigrationConstants.m169274 != null)
			{
				idArgs = MigrationConstants.m169274;
			}
			else
			{
				idArgs = new Compound((Sexp) MigrationConstants.z1169273, (Compound) Compound.nil);
				MigrationConstants.m169274 = idArgs;
			}
			// IfCode is spliced in after the condition. For IfCode=(x y), the If form receives
			// three operands: the call form, x and y.
			return applyPatterns.apply(
				rsRef.crossCons(
					readVar.crossCons(
						power.apply(
							sch.crossCons(
								seq.apply(
									s1.crossAppend(
										s2.crossAppend(
											ifForm.apply(
												call.apply(
													dot.apply(
														rsRefTarget.crossCons(id.apply(idArgs, null, globals).crossCons(Compound.nil)),
														null, globals).crossCons(Compound.nil),
													null, globals).crossCons(env.lookupVariable(RuleSymbols.IfCodeSymbol).crossAppend(Compound.nil)),
												null, globals).crossCons(env.lookupVariable(RuleSymbols.S3Symbol).crossAppend(Compound.nil)))),
									null, globals).crossCons(Compound.nil)),
							null, globals).crossCons(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Resumes closure steps by label. Labels 0, 1, 3, 4 and 6 take a frame as arg, plus the
		/// saved expression, environment and globals from state. Labels 2, 5 and 7 find only
		/// globals in state; they adjoin the head of arg to the closure's own env and then run a
		/// builder or SolveGoal. An unknown label leaves ans null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			switch (label)
			{
				case 0 : 
					ans = AddFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 1 : 
					ans = MatchEachArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 2 : 
					// env here is the field inherited from ClosureAtom. The adjoined environment
					// is stored in the static InternalFunction.addjoinresult and read back from
					// there as the builder's environment.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ans = BuildOutputExpression(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 3 : 
					ans = AddBindingFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 4 : 
					ans = MatchHeadOfExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 5 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ans = BuildFinalResult(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				case 6 : 
					ans = EvaluateExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 7 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ans = SolveGoal(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
			}
			return ans;
		}

		/// <summary>
		/// Entry point. args is the argument list, and exp is compared by identity with
		/// CallXOperatorSymbol. Under CallX every matching frame is built lazily through flatmap;
		/// otherwise only the first frame is built. When the chosen parser yields the empty stream,
		/// the result is the empty stream under CallX, exp itself when it is a symbol, and
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			bool check;
			SchemeFormClosure self;
			int funcId;
			object[] state;
			// Each case pairs an argument parser with the body that consumes its frames. Cases 2
			// and 4 ignore exp and always use the first frame.
			switch (closureid)
			{
				case 0 : 
					matched = MatchArguments(args, env, globals);
					check = (object) matched == (object) KStream.theEmptyStream;
					if (! check)
					{
						check = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
						if (! check)
						{
							// Outside CallX only the head frame is built, so alternative matches
							// such as a different S1 split produce no output.
							ans = BuildOutputExpression(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							self = this;
							funcId = 2;
							state = new object[]{globals};
							// Under CallX each frame is built on demand through call label 2,
							// which adjoins it and runs BuildOutputExpression.
							ans = matched.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					break;
				case 1 : 
					matched = MatchAndDispatch(args, env, globals);
					check = (object) matched == (object) KStream.theEmptyStream;
					if (! check)
					{
						check = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
						if (! check)
						{
							// Builds closure 1's result from the first frame only; the CallX
							// branch below builds every frame through label 5.
							ans = BuildFinalResult(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							self = this;
							funcId = 5;
							state = new object[]{globals};
							ans = matched.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					break;
				case 2 : 
					matched = BindThreeArgs(args, env, globals);
					check = (object) matched == (object) KStream.theEmptyStream;
					if (! check)
					{
						// Closure 2 adjoins the first frame and returns its third argument through
						// SetStoredResult.
						ans = SetStoredResult(env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
				case 3 : 
					matched = BindArgumentsPair(args, env, globals);
					check = (object) matched == (object) KStream.theEmptyStream;
					if (! check)
					{
						check = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
						if (! check)
						{
							// Closure 3 adjoins the first frame and runs SolveGoal, which creates
							// the closure 4 instances it maps.
							ans = SolveGoal(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							self = this;
							funcId = 7;
							state = new object[]{globals};
							ans = matched.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					break;
				case 4 : 
					matched = BindSingle(args, env, globals);
					check = (object) matched == (object) KStream.theEmptyStream;
					if (! check)
					{
						// Closure 4 runs once per element under MapSegment, each time on the
						// single argument bound to X.
						ans = AssertUnique(env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
			}
			// A closureid outside 0 to 4 leaves matched null, so this test fails and ans, still
			// null, is returned.
			check = (object) matched == (object) KStream.theEmptyStream;
			if (check)
			{
				check = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
				if (check)
				{
					ans = KStream.theEmptyStream;
				}
				else
				{
					// For a non-CallX call whose arguments do not fit, a symbol exp is returned
					// unchanged. A null exp is not a SymbolAtom, so it also reaches the exception.
					check = exp is SymbolAtom;
					if (check)
					{
						ans = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ans;
		}
		/// <summary>
		/// Rebinds the same closure id to another environment. null is passed for globals because
		/// the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SchemeFormClosure(closureid, env, null);
		}

		/// <summary>
		/// Leaf matcher used by MatchRestItem. It yields the frame when the expression equals, by
		/// equalp, the first value of ReadVar in that frame, and the empty stream otherwise.
		/// </summary>
		[Serializable]
		public class ConstantMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// The match method receives env as a parameter of the same name, which hides this
			/// field inside it.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public ConstantMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				// The frame must already bind ReadVar. The argument parsers of closures 0 and 1
				// add that binding before the block is matched.
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			#endregion

		}

		/// <summary>
		/// Matches an expression equal to either the ReadVar value or the RsRef value. The ReadVar
		/// test runs at once, and the RsRef test is deferred in a GenericPromise that interleave
		/// merges in. An expression equal to both yields two frames.
		/// </summary>
		[Serializable]
		public class ConsInterleaveMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public ConsInterleaveMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			/// <summary>
			/// The state array holds the expression, the incoming frame, the environment and
			/// globals in the order that call label 0 reads them, so the deferred test runs on the
			/// same frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				ans = MatchSecondBinding(exp, cframe, env, globals);
				SchemeFormClosure.ConsInterleaveMatcher self = this;
				int funcId = 0;
				object[] state = new object[]{exp, startFrame, env, globals};
				return ans.interleave(new GenericPromise(self, funcId, state));
			}

			/// <summary>
			/// Deferred half of the test: accepts the expression when it equals the first RsRef
			/// value, and returns the frame unchanged.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Immediate half of the test: accepts the expression when it equals the first ReadVar
			/// value.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Only label 0 exists here; it runs the deferred RsRef test.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				switch (label)
				{
					case 0 : 
						ans = MatchFirstBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
				}
				return ans;
			}

			/// <summary>
			/// SchMatcherFunc entry; it goes straight to the interleaved two-way test.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchInterleaved(exp, cframe, env, globals);
			}

			#endregion

		}

		/// <summary>
		/// Applies the same ReadVar equality test as ConstantMatcher. MatchLiteralItem uses it for
		/// the LoopCode1 items.
		/// </summary>
		[Serializable]
		public class ValueMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public ValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			#endregion

		}

		/// <summary>
		/// Applies the same two-way ReadVar and RsRef test as ConsInterleaveMatcher.
		/// MatchPatternHead uses it for the S2 items of closure 1's block.
		/// </summary>
		[Serializable]
		public class SegmentInterleaveMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public SegmentInterleaveMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The incoming frame is kept for the promise, so the deferred RsRef test sees the
				// frame exactly as it arrived.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				ans = MatchSecondSegmentBinding(exp, cframe, env, globals);
				SchemeFormClosure.SegmentInterleaveMatcher self = this;
				int funcId = 0;
				object[] state = new object[]{exp, startFrame, env, globals};
				return ans.interleave(new GenericPromise(self, funcId, state));
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Label 0 runs the deferred RsRef half of the test.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				switch (label)
				{
					case 0 : 
						ans = MatchFirstSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
				}
				return ans;
			}

			/// <summary>
			/// SchMatcherFunc entry; it runs the interleaved ReadVar and RsRef test.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchInterleavedSegment(exp, cframe, env, globals);
			}

			#endregion

		}

		/// <summary>
		/// Matches closure 1's block, naming forms by their RuleSymbols heads: Seq(S1, D, S2,
		/// Do(Seq(LoopCode1, A, LoopCode2), DoWhile(R), E), S3). D is Def(N, Boolean(), Call(Dot(Q,
		/// Id(z1169273)))) and A is Assign(R, Call(Dot(Q, Id(z1169273)))). N, R and Q are the
		/// ReadVarName, ReadVar and RsRef values. S1 is tried shortest first with lazy retries. S2
		/// and LoopCode1 are greedy runs of guarded items. LoopCode2 and S3 must take every
		/// remaining item and pass their guards. E is bound to EvalFirst.
		/// </summary>
		[Serializable]
		public class SegmentPatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public SegmentPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			/// <summary>
			/// Entry from match. The block must be a Seq form, and its operands are scanned for the
			/// Def item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol);
				if (stored != null)
				{
					return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the S1 scan with both the segment start and the position at the first
			/// operand, so S1 begins empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSegmentLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// S1 is a single SegmentAtom whose end moves forward with setEnd as the scan advances.
			/// At the first position where the Def item matches, the results are interleaved with a
			/// promise for label 10. That promise restarts the scan one item later, from the saved
			/// start frame and with a new SegmentAtom, so frames already produced keep their S1.
			/// For operands (a b D c), the first result has S1=(a b), and label 10 resumes at c
			/// with S1=(a b D).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (ans = MatchSegmentItem(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
					{
						SchemeFormClosure.SegmentPatternMatcher self = this;
						int funcId = 10;
						object[] state = new object[]{exp, iseg, startFrame, env, globals};
						// The state array holds the matching position, the segment start and the
						// incoming frame, which case 10 of call needs in order to resume the scan.
						return ans.interleave(new GenericPromise(self, funcId, state));
					}
					exp = exp.cdr;
					segment.setEnd(exp);
				}

				// At the end of the list MatchSegmentItem receives nil and gives the empty stream,
				// so a block with no matching Def item yields no frame.
				return MatchSegmentItem(exp, cframe, env, globals);
			}

			/// <summary>
			/// Tests the operand at the current position as the Def item. Through label 9 it then
			/// scans the operands after that item as S2.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckOptionalFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 9;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// S2 starts empty, immediately after the Def item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSegmentIter(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy scan: S2 grows over each leading item that MatchPatternHead accepts. The
			/// first rejected item goes to MatchSegmentEnd as the candidate Do form, and a shorter
			/// S2 is never tried. Guards receive itemFrame, the frame before the S2 binding, while
			/// the end check receives cframe, which carries that binding. A head result with more
			/// than one frame would continue through label 8 for each of its frames.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentIter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchPatternHead(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.SegmentPatternMatcher self = this;
							int funcId = 8;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						// The rejected item is not consumed, so MatchSegmentEnd receives the list
						// that starts with it.
						return MatchSegmentEnd(exp, cframe, env, globals);
					}
					// For items (a b X) with X rejected, S2 ends as (a b) after two setEnd calls.
					segment.setEnd(exp);
				}

				// Running out of items means no Do form followed, and MatchSegmentEnd returns the
				// empty stream for nil.
				return MatchSegmentEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Inverted test. The item is accepted, with the frame unchanged, only when
			/// MatchSchArgs driven by SegmentInterleaveMatcher yields the empty stream for it; that
			/// matcher tests equality with the ReadVar or RsRef value.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.SegmentInterleaveMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.SegmentInterleaveMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Checks the current item as the Do form. Through label 7 it then scans the items
			/// after it as S3.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckRestFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 7;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// S3 starts empty, immediately after the Do form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchRestLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Runs the same greedy scan as MatchSegmentIter, binding S3 and using MatchRestItem as
			/// the guard. MatchRestEnd accepts only the end of the list, so every item after the Do
			/// form must pass. Label 6 resumes the scan for each frame when a guard returns more
			/// than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S3Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchRestItem(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.SegmentPatternMatcher self = this;
							int funcId = 6;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchRestEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchRestEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts an S3 item only when MatchSchArgs with ConstantMatcher, a ReadVar equality
			/// test, yields nothing for it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ConstantMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ConstantMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Succeeds only at the end of the list, which is what makes S3 take every remaining
			/// item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The item must be a Do form, and its operands go to MatchRestTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DoSymbol);
				if (stored != null)
				{
					return MatchRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first Do operand must be a Seq form holding the loop body. Through label 5, the
			/// Do operands after it are checked by MatchEllipsisTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckLiteralFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 5;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Do operand must be a DoWhile form. Through label 4, the operands left
			/// after it go to MatchTailBinding.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckTailFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 4;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one operand must remain after the DoWhile form, and it is bound to
			/// EvalFirst. For Do(B, W, e), EvalFirst is e, while Do(B, W) and Do(B, W, e, f) both
			/// fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil;
				if (! check)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EvalFirstSymbol, exp.car));
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Requires a DoWhile form and passes its operand list to MatchTailEnd.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DoWhileSymbol);
				if (stored != null)
				{
					return MatchTailEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The DoWhile form must have exactly one operand, and it must equal the ReadVar value
			/// by equalp. The frame passes through unchanged.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The loop body must be a Seq form. Its operands are scanned with LoopCode1 starting
			/// empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol);
				if (stored != null)
				{
					return MatchLiteralTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchLiteralLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy scan binding LoopCode1 over the leading items that MatchLiteralItem accepts.
			/// The first rejected item must be the Assign item, which MatchLiteralEnd checks. Label
			/// 3 resumes the scan for each frame when a guard returns more than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.LoopCode1Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchLiteralItem(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.SegmentPatternMatcher self = this;
							int funcId = 3;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchLiteralEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchLiteralEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts the item only when MatchSchArgs with ValueMatcher, a ReadVar equality test,
			/// yields nothing for it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ValueMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ValueMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Checks the current item as the Assign form. Through label 2 it then scans the items
			/// after it as LoopCode2.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckDoubleFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 2;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// LoopCode2 starts empty, immediately after the Assign item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchDoubleLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy LoopCode2 scan guarded by MatchDoubleItem. MatchDoubleEnd requires the end of
			/// the list, so every body item after the Assign must pass. Label 1 resumes the scan
			/// for each frame when a guard returns more than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.LoopCode2Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchDoubleItem(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.SegmentPatternMatcher self = this;
							int funcId = 1;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchDoubleEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchDoubleEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts the item only when MatchSchArgs with ConsInterleaveMatcher, which tests
			/// equality with the ReadVar or RsRef value, yields nothing for it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ConsInterleaveMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.ConsInterleaveMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Succeeds only at the end of the list, so LoopCode2 must take every remaining item of
			/// the loop body.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Requires an Assign form and passes its operand list to MatchDoubleTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDoubleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignSymbol);
				if (stored != null)
				{
					return MatchDoubleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Assign target, its first operand, must equal the ReadVar value, and exactly one
			/// more operand must follow. For Assign(R, V), V goes on to MatchDoubleSecond.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchDoubleSecond(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The assigned value must be a Call form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol);
				if (stored != null)
				{
					return MatchDoubleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Call form must have exactly one operand.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchDoubleThird(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// That operand must be a Dot form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol);
				if (stored != null)
				{
					return MatchDoubleFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Dot form needs exactly two operands. The first must equal the RsRef value, and
			/// the second is passed on to be checked as an Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchDoubleFifth(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Dot operand must be an Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
				if (stored != null)
				{
					return MatchDoubleEndCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Id form must have a single operand equal by equalp to
			/// MigrationConstants.z1169273, the same value the builders place in the rebuilt call.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleEndCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(MigrationConstants.z1169273));
				if (! check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The item at the current position must be a Def form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefSymbol);
				if (stored != null)
				{
					return MatchOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first Def operand must equal the ReadVarName value, and the second is checked by
			/// MatchOptionalValue. Through label 0, the operands after it go to MatchOptionalEntry.
			/// For Def(N, Boolean(), C), N is compared, Boolean() is checked, and C must be the
			/// only item left.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.ReadVarNameSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil);
				if (! check)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchOptionalValue(exp.car, cframe, env, globals);
					SchemeFormClosure.SegmentPatternMatcher self = this;
					int funcId = 0;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one Def operand may remain, and it is checked as the Call form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchOptionalItem(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The remaining Def operand must be a Call form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol);
				if (stored != null)
				{
					return MatchOptionalRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Call form must have exactly one operand.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchOptionalSecond(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// That operand must be a Dot form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol);
				if (stored != null)
				{
					return MatchOptionalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Applies the same two-operand rule as MatchDoubleFourth: the first operand must equal
			/// the RsRef value, and the second goes on as the Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return MatchOptionalThird(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Dot operand must be an Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
				if (stored != null)
				{
					return MatchOptionalEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Id form must have the single operand MigrationConstants.z1169273, compared with
			/// equalp.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(MigrationConstants.z1169273));
				if (! check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Def operand must be a Boolean form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.BooleanSymbol);
				if (stored != null)
				{
					return MatchOptionalNone(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Boolean form must have no operands at all; Boolean(x) fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalNone(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil);
				if (check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Resumes labeled steps. Labels 1, 3, 6 and 8 restart a greedy scan using the saved
			/// position and segment start, with the frame passed as arg. Labels 0, 2, 4, 5, 7 and 9
			/// continue with the saved remaining items. Label 10 restarts the S1 scan one item
			/// later from the saved start frame and ignores arg.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				switch (label)
				{
					case 0 : 
						ans = MatchOptionalEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 1 : 
						ans = MatchDoubleLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 2 : 
						ans = MatchDoubleEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 3 : 
						ans = MatchLiteralLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 4 : 
						ans = MatchTailBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 5 : 
						ans = MatchEllipsisTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 6 : 
						ans = MatchRestLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 7 : 
						ans = MatchRestEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 8 : 
						ans = MatchSegmentIter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 9 : 
						ans = MatchSegmentEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 10 : 
						// state[0] is the position where the Def item matched, so cdr moves past
						// it and S1 grows by one item.
						ans = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
						break;
				}
				return ans;
			}

			/// <summary>
			/// SchMatcherFunc entry. The block must be a Seq form, which MatchFunctorSegment checks
			/// first.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchFunctorSegment(exp, cframe, env, globals);
			}

			#endregion

		}

		/// <summary>
		/// Applies the ReadVar equality test of ConstantMatcher. MatchWrappedGuard uses it for the
		/// S3 items of closure 0's block.
		/// </summary>
		[Serializable]
		public class LiteralMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public LiteralMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			#endregion

		}

		/// <summary>
		/// Applies the ReadVar equality test of ConstantMatcher. MatchWrappedGuardItem uses it for
		/// the IfCode items.
		/// </summary>
		[Serializable]
		public class TokenMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public TokenMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			#endregion

		}

		/// <summary>
		/// Applies the ReadVar equality test of ConstantMatcher. MatchWrappedHead uses it for the
		/// S2 items of closure 0's block.
		/// </summary>
		[Serializable]
		public class KeywordMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public KeywordMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp);
				if (check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			#endregion

		}

		/// <summary>
		/// Matches closure 0's block, naming forms by their RuleSymbols heads: Seq(S1, D, S2, If(R,
		/// IfCode), S3). D is Def(N, Boolean(), Call(Dot(Q, Id(z1169273)))), as in
		/// SegmentPatternMatcher. N, R and Q are the ReadVarName, ReadVar and RsRef values. S1 is
		/// tried shortest first with lazy retries. S2 is the greedy run of items with no ReadVar
		/// hit before the If form. IfCode and S3 must each take every remaining item and pass their
		/// guards.
		/// </summary>
		[Serializable]
		public class WrappedPatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			#region Constructors

			public WrappedPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
env = e;
			}
			#endregion
			#region Methods

			/// <summary>
			/// Entry from match. The block must be a Seq form, and its operands are scanned for the
			/// Def item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol);
				if (stored != null)
				{
					return MatchWrappedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Starts the S1 scan with both the segment start and the position at the first
			/// operand, so S1 begins empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchWrappedLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Uses the same lazy S1 search as MatchSegmentLoop. S1 moves forward with setEnd, and
			/// on the first Def match the results are interleaved with a promise for label 6, which
			/// restarts one item later with a new SegmentAtom. For (a D b D c), S1 is (a) first and
			/// (a D b) on the retry.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (ans = MatchWrappedItem(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
					{
						SchemeFormClosure.WrappedPatternMatcher self = this;
						int funcId = 6;
						object[] state = new object[]{exp, iseg, startFrame, env, globals};
						return ans.interleave(new GenericPromise(self, funcId, state));
					}
					exp = exp.cdr;
					segment.setEnd(exp);
				}

				// Past the last operand MatchWrappedItem receives nil and gives the empty stream.
				return MatchWrappedItem(exp, cframe, env, globals);
			}

			/// <summary>
			/// Tests the current operand as the Def item. Through label 5 it then scans the
			/// operands after that item as S2.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckWrappedHead(exp.car, cframe, env, globals);
					SchemeFormClosure.WrappedPatternMatcher self = this;
					int funcId = 5;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// S2 starts empty, immediately after the Def item.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchWrappedIter(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy S2 scan guarded by MatchWrappedHead. The first rejected item goes to
			/// MatchWrappedHeadEnd as the candidate If form, and a shorter S2 is never tried. Label
			/// 4 resumes the scan for each frame when a guard returns more than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedIter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchWrappedHead(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.WrappedPatternMatcher self = this;
							int funcId = 4;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchWrappedHeadEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchWrappedHeadEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts the item only when MatchSchArgs with KeywordMatcher, a ReadVar equality
			/// test, yields nothing for it. The frame comes back unchanged.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.KeywordMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.KeywordMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Checks the current item as the If form. Through label 3 it then scans the items
			/// after it as S3.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedHeadEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp != (object) Compound.nil)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckWrappedFunctor(exp.car, cframe, env, globals);
					SchemeFormClosure.WrappedPatternMatcher self = this;
					int funcId = 3;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// S3 starts empty, immediately after the If form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuardEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchWrappedGuardLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Greedy S3 scan guarded by MatchWrappedGuard. MatchWrappedGuardEnd accepts only the
			/// end of the list, so every item after the If form must pass. Label 2 resumes the scan
			/// for each frame when a guard returns more than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuardLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S3Symbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchWrappedGuard(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.WrappedPatternMatcher self = this;
							int funcId = 2;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchWrappedGuardEnd(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchWrappedGuardEnd(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts an S3 item only when MatchSchArgs with LiteralMatcher, a ReadVar equality
			/// test, yields nothing for it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.LiteralMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.LiteralMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Succeeds only at the end of the list, so S3 must take every item after the If form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuardEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The item must be an If form, and its operands go to MatchWrappedArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol);
				if (stored != null)
				{
					return MatchWrappedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first If operand, the condition, must equal the ReadVar value. The operands
			/// after it are scanned as IfCode, starting empty. For If(R, x, y), IfCode becomes (x
			/// y).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.ReadVarSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return MatchWrappedArgsLoop(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Binds IfCode over the If operands that MatchWrappedGuardItem accepts.
			/// MatchWrappedGuardFinal requires the end of the list, so a single rejected operand
			/// fails the whole If form. Label 1 resumes the scan for each frame when a guard
			/// returns more than one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArgsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.IfCodeSymbol, segment));
				while ((object) exp != (object) Compound.nil)
				{
					if ((object) (headMatch = MatchWrappedGuardItem(exp.car, itemFrame, env, globals)) != (object) KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (headMatch.isSingletonStream())
						{
							itemFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) headMatch.getHead());
						}
						else
						{
							SchemeFormClosure.WrappedPatternMatcher self = this;
							int funcId = 1;
							object[] state = new object[]{exp, iseg, env, globals};
							return headMatch.flatmap(new GenericInternalFunction(self, funcId, state));
						}
					}
					else
					{
						return MatchWrappedGuardFinal(exp, cframe, env, globals);
					}
					segment.setEnd(exp);
				}

				return MatchWrappedGuardFinal(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts an IfCode item only when MatchSchArgs with TokenMatcher, a ReadVar equality
			/// test, yields nothing for it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuardItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = (object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.TokenMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeFormClosure.TokenMatcher(env), null), exp, env)) == (object) KStream.theEmptyStream;
				if (! check)
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}

			/// <summary>
			/// Succeeds only at the end of the If operands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedGuardFinal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Def item must be a Def form, and its operands go to MatchWrappedHeadTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefSymbol);
				if (stored != null)
				{
					return MatchWrappedHeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The first Def operand must equal the ReadVarName value, and the second must be a
			/// Boolean form. Through label 0, the operands after it go to MatchWrappedFirst.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.ReadVarNameSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil);
				if (! check)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = CheckWrappedFifth(exp.car, cframe, env, globals);
					SchemeFormClosure.WrappedPatternMatcher self = this;
					int funcId = 0;
					object[] state = new object[]{exp.cdr, env, globals};
					return matches.flatmap(new GenericInternalFunction(self, funcId, state));
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Exactly one Def operand may remain, and it must be the Call form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return CheckWrappedSecond(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Requires a Call form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol);
				if (stored != null)
				{
					return MatchWrappedSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Call form must have exactly one operand.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return CheckWrappedThird(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// That operand must be a Dot form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol);
				if (stored != null)
				{
					return MatchWrappedThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Dot form needs exactly two operands. The first must equal the RsRef value, and
			/// the second goes on as the Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car));
				if (! check)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil);
				if (! check)
				{
					return CheckWrappedFourth(exp.car, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Dot operand must be an Id form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol);
				if (stored != null)
				{
					return MatchWrappedFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Id form must have the single operand MigrationConstants.z1169273, compared with
			/// equalp.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil || !exp.car.equalp(MigrationConstants.z1169273));
				if (! check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The second Def operand must be a Boolean form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWrappedFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stored;
				stored = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.BooleanSymbol);
				if (stored != null)
				{
					return MatchWrappedFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stored).cdr, cframe, env, globals);
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The Boolean form must have no operands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				bool check;
				check = ((object) exp == (object) Compound.nil);
				if (check)
				{
					return cframe;
				}

				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Resumes labeled steps. Labels 1, 2 and 4 restart a greedy scan using the saved
			/// position and segment start, with the frame passed as arg. Labels 0, 3 and 5 continue
			/// with the saved remaining items. Label 6 restarts the S1 scan one item past the
			/// matched Def from the saved start frame and ignores arg.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
				switch (label)
				{
					case 0 : 
						ans = MatchWrappedFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 1 : 
						ans = MatchWrappedArgsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 2 : 
						ans = MatchWrappedGuardLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 3 : 
						ans = MatchWrappedGuardEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 4 : 
						ans = MatchWrappedIter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
						break;
					case 5 : 
						ans = MatchWrappedEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
						break;
					case 6 : 
						// state[0] is where the Def item matched, so its cdr makes S1 one item
						// longer on the retry.
						ans = MatchWrappedLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
						break;
				}
				return ans;
			}

			/// <summary>
			/// SchMatcherFunc entry. The block must be a Seq form, which MatchWrappedPattern checks
			/// first.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchWrappedPattern(exp, cframe, env, globals);
			}

			#endregion

		}

	}
}

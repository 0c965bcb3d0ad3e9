/*
 * Runs one of eight compiled bodies, chosen by the closure's id, under the interpreter's closure
 * interface. apply first matches the argument list against the selected case, building a frame of
 * bindings, and then evaluates that body in the closure's environment extended by the frame.
 * Bodies 1, 2 and 3 create further DispatchClosure instances over their own environment, forming a
 * chain in which ids 2 and 6, then 3, then 4 and 5 are handed to interpreter procedures. Later
 * closures in that chain read names bound by earlier ones through the captured environment. When
 * matching fails, the exp argument decides between an empty stream, returning exp itself, or an
 * exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	/// <summary>
	/// Closure that runs one of several compiled bodies, selected by its closure id.
	/// </summary>
	[System.Serializable()]
	public class DispatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the match/evaluate pair in apply; ids 0 to 7 have cases.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Creates a closure with the given id over the given environment.
		/// </summary>
		public DispatchClosure(int closureid, Environment theE, Globals glo) : base(theE)
		{
			// Only the id is kept and glo is not stored, so getcopy can pass null for it.
			this.closureid = closureid;
		}

		/// <summary>
		/// Builds a fresh frame binding the first argument to z1241865 and the second to m241862;
		/// for args (a b) that gives z1241865=a and m241862=b. Any length other than 2 returns
		/// KStream.theEmptyStream, the failure marker that apply compares by reference.
		/// </summary>
		public Flowable MatchArguments0(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1241865, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m241862, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// A fixed statement sequence over variables in the adjoined environment: each statement's
		/// result has forceAllSolutions called on it, and only the final call's result is returned
		/// without forcing.
		/// </summary>
		public Flowable EvaluateBody0(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			// Each call's arguments are built as a list with crossCons ending in nil; here the
			// list holds m241862's value alone.
			env.setVariable(SymbolTable2.m241860, env.lookupVariable(SymbolTable2.z1241861).apply(env.lookupVariable(SymbolTable2.m241862).crossCons(nil), noExp, glo)).forceAllSolutions();
			env.setVariable(SymbolTable2.z1241863, env.lookupVariable(SymbolTable2.m241864).apply(env.lookupVariable(SymbolTable2.z1241865).crossCons(nil), noExp, glo)).forceAllSolutions();
			env.setVariable(SymbolTable2.m241866, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolTable2.z1241867, env.lookupVariable(SymbolTable2.m241868).apply(Compound.nil, noExp, glo)).forceAllSolutions();
			// Any result other than Globals.FALSE counts as true, so z1241869 runs only when
			// z1241871 applied to m241862 and m241872 does not yield FALSE.
			if (env.lookupVariable(SymbolTable2.z1241871).apply(env.lookupVariable(SymbolTable2.m241862).crossCons(env.lookupVariable(SymbolTable2.m241872).crossCons(nil)), noExp, glo).getHead() != Globals.FALSE)
			{
				env.lookupVariable(SymbolTable2.z1241869).apply(env.lookupVariable(SymbolTable2.z1241863).crossCons(env.lookupVariable(SymbolTable2.m241870).crossCons(nil)), noExp, glo).forceAllSolutions();
			}
			env.lookupVariable(SymbolTable2.z1241873).apply(env.lookupVariable(SymbolTable2.m241862).crossCons(((Sexp)UpgradeConstants.EmptyText).crossCons(((Sexp)UpgradeConstants.FourAtom).crossCons(nil))), noExp, glo).forceAllSolutions();
			// z1241847 is assigned here and may be replaced on the next step, and the later steps
			// read it after that.
			env.setVariable(SymbolTable2.z1241847, env.lookupVariable(SymbolTable2.z1241875).apply(env.lookupVariable(SymbolTable2.m241862).crossCons(env.lookupVariable(SymbolTable2.m241876).crossCons(nil)), noExp, glo)).forceAllSolutions();
			// When z1241877 accepts z1241847, the value is reset to UpgradeConstants.EmptyText
			// before m241878 is derived from it.
			if (env.lookupVariable(SymbolTable2.z1241877).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(nil), noExp, glo).getHead() != Globals.FALSE)
			{
				env.setVariable(SymbolTable2.z1241847, (Flowable)UpgradeConstants.EmptyText).forceAllSolutions();
			}
			env.setVariable(SymbolTable2.m241878, env.lookupVariable(SymbolTable2.z1241879).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(env.lookupVariable(SymbolTable2.m241880).crossCons(nil)), noExp, glo)).forceAllSolutions();
			Flowable negated;
			// The result of z1241821 is inverted into negated: a FALSE result makes negated TRUE,
			// and any other result makes it FALSE.
			if (env.lookupVariable(SymbolTable2.z1241821).apply(Compound.nil, noExp, glo).getHead() != Globals.FALSE)
				negated = Globals.FALSE;
			else
				negated = Globals.TRUE;
			if (negated.getHead() != Globals.FALSE)
			{
				// Runs only when z1241821 returned FALSE; m241816 combines z1241847 with
				// UpgradeConstants.EllipsisText, and that value is passed to z1241881 after
				// m241882.
				Flowable ellipsized = env.lookupVariable(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(((Sexp)UpgradeConstants.EllipsisText).crossCons(nil)), noExp, glo);
				env.lookupVariable(SymbolTable2.z1241881).apply(env.lookupVariable(SymbolTable2.m241882).crossCons(ellipsized.crossCons(nil)), noExp, glo).forceAllSolutions();
			}
			env.lookupVariable(SymbolTable2.z1241811).apply(env.lookupVariable(SymbolTable2.z1241865).crossCons(env.lookupVariable(SymbolTable2.m241862).crossCons(nil)), noExp, glo).forceAllSolutions();
			// m241816 is applied again, this time to z1241865 and UpgradeConstants.XText; its
			// result flows through z1241885 into m241884.
			Flowable text = env.lookupVariable(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.z1241865).crossCons(((Sexp)UpgradeConstants.XText).crossCons(nil)), noExp, glo);
			Flowable converted = env.lookupVariable(SymbolTable2.z1241885).apply(text.crossCons(nil), noExp, glo);
			env.lookupVariable(SymbolTable2.m241884).apply(converted.crossCons(nil), noExp, glo).forceAllSolutions();
			// Repeats the earlier z1241873 call on m241862 and EmptyText, but with FiveAtom in
			// place of FourAtom, and returns its unforced result.
			return env.lookupVariable(SymbolTable2.z1241873).apply(env.lookupVariable(SymbolTable2.m241862).crossCons(((Sexp)UpgradeConstants.EmptyText).crossCons(((Sexp)UpgradeConstants.FiveAtom).crossCons(nil))), noExp, glo);
		}

		/// <summary>
		/// Binds z1241907 and m241896, which closure 2 later reads through the environment captured
		/// in EvaluateBody1.
		/// </summary>
		public Flowable MatchArguments1(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1241907, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m241896, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// The list for the first call is first, joined by crossAppend with a one-element list
		/// holding second.
		/// </summary>
		public Flowable EvaluateBody1(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			Flowable first = env.lookupVariable(SymbolTable2.m241810).apply(env.lookupVariable(SymbolTable2.z1241893).crossCons(env.lookupVariable(SymbolTable2.m241894).crossCons(nil)), noExp, glo);
			Flowable second = env.lookupVariable(SymbolTable2.z1241895).apply(env.lookupVariable(SymbolTable2.m241896).crossCons(nil), noExp, glo);
			MUtils.the_sexecuting(SymbolTable2.z1241891, env.lookupVariable(SymbolTable2.m241892)).apply(first.crossAppend(second.crossCons(nil)), noExp, glo).forceAllSolutions();
			// Closures 2 and 6 capture this body's environment, so they see the z1241907 and
			// m241896 bindings made for this call.
			env.lookupVariable(SymbolTable2.m241822).apply(new DispatchClosure(2, env, glo).crossCons(new DispatchClosure(6, env, glo).crossCons(nil)), noExp, glo).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolTable2.z1241915, env.lookupVariable(SymbolTable2.m241892)).apply(Compound.nil, noExp, glo);
		}

		/// <summary>
		/// Accepts no arguments of its own and passes a new closure 3, followed by the z1241907 and
		/// m241896 values from the enclosing environment, to m241792.
		/// </summary>
		public Flowable EvaluateBody2(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			return env.lookupVariable(SymbolTable2.m241792).apply(new DispatchClosure(3, env, glo).crossCons(env.lookupVariable(SymbolTable2.z1241907).crossCons(env.lookupVariable(SymbolTable2.m241896).crossCons(nil))), noExp, glo);
		}

		/// <summary>
		/// Same pattern and symbols as MatchArguments0: first argument to z1241865, second to
		/// m241862.
		/// </summary>
		public Flowable MatchArguments3(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1241865, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m241862, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Passes closures 4 and 5 to m241822 over this environment, then returns the unforced
		/// result of applying the value obtained from MUtils.the_sexecuting to no arguments.
		/// </summary>
		public Flowable EvaluateBody3(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			env.lookupVariable(SymbolTable2.m241822).apply(new DispatchClosure(4, env, glo).crossCons(new DispatchClosure(5, env, glo).crossCons(nil)), noExp, glo).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolTable2.m241904, env.lookupVariable(SymbolTable2.m241892)).apply(Compound.nil, noExp, glo);
		}

		/// <summary>
		/// Takes no arguments and reads z1241865 and m241862 from closure 3's frame in the captured
		/// environment.
		/// </summary>
		public Flowable EvaluateBody4(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			return env.lookupVariable(SymbolTable2.m241858).apply(env.lookupVariable(SymbolTable2.z1241865).crossCons(env.lookupVariable(SymbolTable2.m241862).crossCons(nil)), noExp, glo);
		}

		/// <summary>
		/// Binds z1241853 and m241854, though EvaluateBody5 reads neither.
		/// </summary>
		public Flowable MatchArguments5(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1241853, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m241854, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Reads m241850 and z1241847 from the enclosing environment rather than from its own
		/// frame.
		/// </summary>
		public Flowable EvaluateBody5(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			return env.lookupVariable(SymbolTable2.z1241849).apply(env.lookupVariable(SymbolTable2.m241850).crossCons(env.lookupVariable(SymbolTable2.z1241847).crossCons(nil)), noExp, glo);
		}

		public Flowable MatchArguments6(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1241913, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m241914, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Passes UpgradeConstants.ExecutePreprocessingErrorMessage and m241848's value to
		/// z1241845, forces that call, and always returns the empty list.
		/// </summary>
		public Flowable EvaluateBody6(Environment env, Globals glo)
		{
			Flowable nil = Compound.nil;
			Flowable noExp = null;
			env.lookupVariable(SymbolTable2.z1241845).apply(((Sexp)UpgradeConstants.ExecutePreprocessingErrorMessage).crossCons(env.lookupVariable(SymbolTable2.m241848).crossCons(nil)), noExp, glo).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Accepts two arguments only to decide whether the match succeeds; EvaluateBody7 ignores
		/// the bindings.
		/// </summary>
		public Flowable MatchArguments7(Compound exp, Environment env, Globals glo)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
				return KStream.theEmptyStream;
			frame = frame.addBinding(new Binding(SymbolTable2.z1242017, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolTable2.m242018, (Flowable)exp.car));
			return frame;
		}

		public Flowable EvaluateBody7(Environment env, Globals glo)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Matches the arguments for the body selected by the closure id and evaluates it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals glo)
		{
			// res stays null unless a case runs, so the fallback below applies only to a failed
			// match.
			Flowable _rv0 = null;
			Flowable res = null;
			switch (this.closureid)
			{
				case 0:
					res = MatchArguments0(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody0(env.adjoin((Frame)res.getHead()), glo);
					break;
				case 1:
					res = MatchArguments1(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody1(env.adjoin((Frame)res.getHead()), glo);
					break;
				case 2:
					// Ids 2 and 4 take no parameters: only the empty list matches, with an empty
					// frame, and any other argument list counts as a failed match.
					if (args == Compound.nil)
					{
						res = PairFrame.nil;
						_rv0 = EvaluateBody2(env.adjoin((Frame)res.getHead()), glo);
					}
					else
					{
						res = KStream.theEmptyStream;
					}
					break;
				case 3:
					res = MatchArguments3(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody3(env.adjoin((Frame)res.getHead()), glo);
					break;
				case 4:
					if (args == Compound.nil)
					{
						res = PairFrame.nil;
						_rv0 = EvaluateBody4(env.adjoin((Frame)res.getHead()), glo);
					}
					else
					{
						res = KStream.theEmptyStream;
					}
					break;
				case 5:
					res = MatchArguments5(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody5(env.adjoin((Frame)res.getHead()), glo);
					break;
				case 6:
					res = MatchArguments6(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody6(env.adjoin((Frame)res.getHead()), glo);
					break;
				case 7:
					res = MatchArguments7(args, env, glo);
					if (res != KStream.theEmptyStream)
						_rv0 = EvaluateBody7(env.adjoin((Frame)res.getHead()), glo);
					break;
			}
			// On a failed match, exp decides the result: z1241809 yields the empty stream, any
			// other SymbolAtom is returned as is, and anything else throws. A null exp, which
			// every call in this file passes, is not a SymbolAtom and therefore throws.
			if (res == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.z1241809)
					_rv0 = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					_rv0 = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return _rv0;
		}

		/// <summary>
		/// Returns a copy of this closure over another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment en)
		{
			// Keeps the id but binds it to the new environment en; null for glo is fine because
			// the constructor ignores it.
			return new DispatchClosure(this.closureid, en, null);
		}
	}
}

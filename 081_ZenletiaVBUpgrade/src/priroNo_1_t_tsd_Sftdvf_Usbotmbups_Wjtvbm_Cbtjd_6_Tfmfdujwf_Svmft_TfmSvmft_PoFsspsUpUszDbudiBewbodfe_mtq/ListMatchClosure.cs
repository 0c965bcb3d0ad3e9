/*
 * Implements a closure whose apply matches an argument list against one of four patterns chosen by
 * closureid. On a match it evaluates a body in the closure's environment, extended with the frame
 * of bound pattern variables. Each pattern method either builds that frame or returns
 * KStream.theEmptyStream to signal no match. The two-element patterns bind Expr and TypeName, and
 * the segment patterns bind Params. Each body method reads those bindings back through
 * env.lookupVariable. When the caller passes OnErrorSymbols.CallXOperator as exp, the segment
 * patterns defer their body through flatmap, which re-enters call with a label, and a failed match
 * yields the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid: 3 and 2 are two-argument patterns, 1 and
	/// 0 are whole-list segment patterns.
	/// </summary>
	[System.Serializable]
	public class ListMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 3: it needs exactly two arguments, and the first must pass the
		/// ResumeNextExprNotHandled type test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a list of exactly two elements continues; for example (a) or (a b c) returns
			// the empty stream at once.
			bool copyfail = !(exp.Length() == 2);
			if (!copyfail)
			{
				// The type test runs on the first argument before anything is bound, so a failing
				// test leaves no partial frame and apply takes its fallback path.
				copyfail = !(AMHelper.isType(OnErrorSymbols.ResumeNextExprNotHandled, exp.car, env, globals));
				if (copyfail){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
				// Bindings follow argument order: for (e T), Expr is bound to e and TypeName to T.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Expr,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.TypeName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// The frame is returned as a Flowable; apply compares it by reference against
				// theEmptyStream and then takes its head as the frame to adjoin.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3: it returns the first matched argument unchanged, read back from
		/// the Expr binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OnErrorSymbols.Expr);
		}
		/// <summary>
		/// Pattern for closureid 2: it matches the same two-element shape as MatchPairArgs but has
		/// no type test on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Expr,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.TypeName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the list (CallTarget GenericCallName T D), where T is the TypeName binding
			// and D is GenerateLinqDelegateExpr applied to the one-element list holding Expr. It
			// then applies the FunCallGenericId entry taken from Helpers to that list. Every
			// lookup depends on env already holding the frame from BindPairArgs.
			return MUtils.the_sexecuting(OnErrorSymbols.FunCallGenericId,env.lookupVariable(OnErrorSymbols.Helpers)).apply(CachedConstants.CallTarget.crossCons(CachedConstants.GenericCallName.crossCons(env.lookupVariable(OnErrorSymbols.TypeName).crossCons(env.lookupVariable(OnErrorSymbols.GenerateLinqDelegateExpr).apply(env.lookupVariable(OnErrorSymbols.Expr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Pattern for closureid 1: it starts from an empty frame and binds the whole argument list
		/// as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentCons(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// There is no length or type check here, so the match does not depend on the
			// arguments. Params becomes a SegmentAtom over the full argument list with a nil tail.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SimplifyLambdaParams receives the Params segment. Its result is consed directly
			// after MethodCallName rather than nested, so a result (p q) gives (CallTarget
			// MethodCallName p q), which the MethodCall helper from Helpers then receives.
			return MUtils.the_sexecuting(OnErrorSymbols.MethodCall,env.lookupVariable(OnErrorSymbols.Helpers)).apply(CachedConstants.CallTarget.crossCons(CachedConstants.MethodCallName.crossCons(env.lookupVariable(OnErrorSymbols.SimplifyLambdaParams).apply(env.lookupVariable(OnErrorSymbols.Params).crossAppend(Compound.nil),null,globals).crossAppend(Compound.nil))),null,globals);
		}
		/// <summary>
		/// Pattern for closureid 0: it binds the argument list exactly as BindSegment does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentInFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Body for closureid 0: it returns the Params segment bound by BindSegmentList.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(OnErrorSymbols.Params);
		}

		/// <summary>
		/// Re-entry point used by GenericInternalFunction after flatmap. The head of arg is a frame
		/// from the bindings stream, and state[0] holds the globals stored by apply. Label 1 runs
		/// ApplyAppendExpansion and label 0 runs LookupSegment; any other label returns null.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			switch (label)
			{
          case 1:
            // The adjoined environment goes through the static InternalFunction.addjoinresult and
            // is read back on the next line, so the two steps must stay together.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = this.ApplyAppendExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
            break;
          case 0:
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            result = this.LookupSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
            break;
			}
			return result;
		}

		/// <summary>
		/// Selects the pattern and body in apply; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; apply and call receive globals separately.
		/// </summary>
		public ListMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// For an unknown closureid, bindings stays null, the fallback below is skipped, and null
		/// is returned.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bool nomatch;
			object[] state;
			switch (closureid)
			{
          case 3:
            bindings = MatchPairArgs(args, env, globals);
            // Reference comparison: a match is any result other than the shared theEmptyStream
            // instance.
            nomatch = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!nomatch)
            {
              result = LookupFirstArg(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
            }
            break;
          case 2:
            bindings = BindPairArgs(args, env, globals);
            nomatch = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!nomatch)
            {
              result = ApplyConsExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
            }
            break;
          case 1:
            bindings = BindSegment(args, env, globals);
            nomatch = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!nomatch)
            {
              // When exp is anything but CallXOperator, the body runs at once on the single frame.
              if ((object)exp != (object)OnErrorSymbols.CallXOperator)
              {
                result = ApplyAppendExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
              }
              else
              {
                // Globals are packed into state so that call can recover them when flatmap invokes
                // this closure with label 1.
                state = new object[1];
                state[0] = globals;
                // Defers the body: each element of bindings is passed to call, and the results are
                // merged into one stream.
                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
              }
            }
            break;
          case 0:
            bindings = BindSegmentList(args, env, globals);
            nomatch = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!nomatch)
            {
              if ((object)exp != (object)OnErrorSymbols.CallXOperator)
              {
                result = LookupSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
              }
              else
              {
                state = new object[1];
                state[0] = globals;
                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
              }
            }
            break;
			}
			// Fallback for a failed match: the CallXOperator context gets the empty stream, a
			// symbol is returned as is, and anything else throws.
			if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == (object)OnErrorSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol passed as exp is the value returned when no pattern matches.
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but is bound to the given environment; passing null globals is
		/// harmless because the constructor ignores them.
		/// </summary>
		override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ListMatchClosure(closureid, env, null);
		}
	}
}

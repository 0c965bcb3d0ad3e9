/*
 * Defines closures that rewrite a graphics expression into a using block, and registers one of
 * them as a selective rule. GraphicsDisposalFile.initialize binds apply-using-to-graphics to
 * closure ids 0 and 1, and registers id 2 under "Graphics Disposal". Each apply first binds its
 * argument list into a frame by position. It then runs a builder in the environment adjoined with
 * that frame, and the builder reads its inputs back by symbol. Id 2 reorders its arguments and
 * calls apply-using-to-graphics; id 1 emits a using block that declares a Graphics variable and
 * calls ReleaseHdc; id 0 puts a log entry before a statement.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HsbqijdtEjtqptbm_mtq {
[System.Serializable]
public class GraphicsDisposalClosure : ClosureAtom
{
	/// <summary>
	/// Selects which bind/build pair apply runs: 2 for release args, 1 for the sch match, 0 for the
	/// statement log. Any other value leaves apply returning null.
	/// </summary>
	public int closureid = 0;

	public GraphicsDisposalClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Compound.nil viewed as a Flowable, used to end every list built with crossCons below.
	/// </summary>
	private static Flowable Nil
	{
		get { return (Flowable)Compound.nil; }
	}

	/// <summary>
	/// Requires exactly three elements and binds them in order to code, ref and get-graphics-expr.
	/// Any other length yields the empty stream, which apply treats as no match.
	/// </summary>
	public Flowable BindReleaseArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() != 3)
			return KStream.theEmptyStream;

		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.CodeSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.RefSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.GetGraphicsExprSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return frame;
	}

	/// <summary>
	/// Calls apply-using-to-graphics with the bound values reordered to (ref get-graphics-expr
	/// code). A rule call (c r e) becomes (r e c), which is the three-element shape
	/// BindSchMatchArgs accepts.
	/// </summary>
	public Flowable BuildReleaseExpression(Environment env, Globals globals)
	{
		return env.lookupVariable(GraphicsDisposalSymbols.ApplyUsingToGraphicsSymbol).apply(
			env.lookupVariable(GraphicsDisposalSymbols.RefSymbol).crossCons(
				env.lookupVariable(GraphicsDisposalSymbols.GetGraphicsExprSymbol).crossCons(
					env.lookupVariable(GraphicsDisposalSymbols.CodeSymbol).crossCons(Nil))),
			null, globals);
	}

	/// <summary>
	/// Accepts exactly three elements. The first two bind ref and get-graphics-expr, and the nil
	/// checks reject other lengths, so (r e) and (r e x y) both give the empty stream. The third
	/// element goes to MatchSchArgs with a GraphicsExprMatcher, so it matches only where it equals
	/// the bound graphics expression. Each resulting frame is flatmapped through
	/// SchMatcherInternalFunction for the sch symbol, which BuildGraphicsDisposalBody later reads.
	/// </summary>
	public Flowable BindSchMatchArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((object)exp == (object)Compound.nil)
			return KStream.theEmptyStream;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.RefSymbol, (Flowable)exp.car));
		exp = exp.cdr;

		if ((object)exp == (object)Compound.nil)
			return KStream.theEmptyStream;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.GetGraphicsExprSymbol, (Flowable)exp.car));
		exp = exp.cdr;

		if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
			return KStream.theEmptyStream;

		return new MatchSchArgs()
			.apply(new SchMatcherFuncList(new GraphicsExprMatcher(env), null), exp.car, frame, env, globals)
			.flatmap(new SchMatcherInternalFunction(GraphicsDisposalSymbols.SchSymbol, new SchMatcherFuncList(new GraphicsExprMatcher(env), null), exp.car, env));
	}

	public Flowable BuildGraphicsDisposalBody(Environment env, Globals globals)
	{
		// These argument lists are built once and kept in GraphicsDisposalConstants, so later
		// calls from any closure reuse the same Compound objects.
		if ((object)GraphicsDisposalConstants.CachedGraphicsVarArgs == null)
			GraphicsDisposalConstants.CachedGraphicsVarArgs = new Compound(GraphicsDisposalConstants.GraphicsVarName, (Compound)Compound.nil);
		// graphics-var-name is defined in the adjoined environment from get-new-var-name given
		// "g". The define is forced so that the lookups below read the new binding.
		env.defineVariable(GraphicsDisposalSymbols.GraphicsVarNameSymbol,
			env.lookupVariable(GraphicsDisposalSymbols.GetNewVarNameSymbol).apply(GraphicsDisposalConstants.CachedGraphicsVarArgs, null, globals)).forceAllSolutions();

		if ((object)GraphicsDisposalConstants.CachedGraphicsTypeArgs == null)
			GraphicsDisposalConstants.CachedGraphicsTypeArgs = new Compound(GraphicsDisposalConstants.GraphicsTypeName, (Compound)Compound.nil);
		// The declaration is :def over (new name, :constructor of System.Drawing.Graphics, bound
		// graphics expression).
		Flowable declaration = env.lookupVariable(GraphicsDisposalSymbols.DefSymbol).apply(
			env.lookupVariable(GraphicsDisposalSymbols.GraphicsVarNameSymbol).crossCons(
				env.lookupVariable(GraphicsDisposalSymbols.ConstructorSymbol).apply(GraphicsDisposalConstants.CachedGraphicsTypeArgs, null, globals).crossCons(
					env.lookupVariable(GraphicsDisposalSymbols.GetGraphicsExprSymbol).crossCons(Nil))),
			null, globals);

		// Applies ^ to sch and the :id of the new variable.
		Flowable schCheck = env.lookupVariable(GraphicsDisposalSymbols.CaretSymbol).apply(
			env.lookupVariable(GraphicsDisposalSymbols.SchSymbol).crossCons(
				env.lookupVariable(GraphicsDisposalSymbols.IdSymbol).apply(env.lookupVariable(GraphicsDisposalSymbols.GraphicsVarNameSymbol).crossCons(Nil), null, globals).crossCons(Nil)),
			null, globals);

		Flowable graphicsId = env.lookupVariable(GraphicsDisposalSymbols.IdSymbol).apply(env.lookupVariable(GraphicsDisposalSymbols.GraphicsVarNameSymbol).crossCons(Nil), null, globals);
		if ((object)GraphicsDisposalConstants.CachedReleaseHdcArgs == null)
			GraphicsDisposalConstants.CachedReleaseHdcArgs = new Compound(GraphicsDisposalConstants.ReleaseHdcName, (Compound)Compound.nil);
		// Builds :call of :dot(new variable, ReleaseHdc), reusing the graphicsId built just above.
		Flowable releaseCall = env.lookupVariable(GraphicsDisposalSymbols.CallSymbol).apply(
			env.lookupVariable(GraphicsDisposalSymbols.DotSymbol).apply(
				graphicsId.crossCons(env.lookupVariable(GraphicsDisposalSymbols.IdSymbol).apply(GraphicsDisposalConstants.CachedReleaseHdcArgs, null, globals).crossCons(Nil)),
				null, globals).crossCons(Nil),
			null, globals);

		// The body runs schCheck and then releaseCall in a :seq. :using then wraps the body with
		// the declaration, and the result is stored under result and read back as the return
		// value.
		Flowable body = env.lookupVariable(GraphicsDisposalSymbols.SeqSymbol).apply(schCheck.crossCons(releaseCall.crossCons(Nil)), null, globals);

		env.defineVariable(GraphicsDisposalSymbols.ResultSymbol,
			env.lookupVariable(GraphicsDisposalSymbols.UsingSymbol).apply(declaration.crossCons(body.crossCons(Nil)), null, globals)).forceAllSolutions();
		return env.lookupVariable(GraphicsDisposalSymbols.ResultSymbol);
	}

	/// <summary>
	/// Follows the same three-element rule as BindReleaseArgs, binding ref, get-graphics-expr and
	/// statement in that order.
	/// </summary>
	public Flowable BindStatementArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() != 3)
			return KStream.theEmptyStream;

		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.RefSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.GetGraphicsExprSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(GraphicsDisposalSymbols.StatementSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return frame;
	}

	/// <summary>
	/// Emits a :seq whose first item is log-ewi applied to logm-pictureboxhdc and whose second is
	/// the bound statement, unchanged.
	/// </summary>
	public Flowable BuildLogStatement(Environment env, Globals globals)
	{
		return env.lookupVariable(GraphicsDisposalSymbols.SeqSymbol).apply(
			env.lookupVariable(GraphicsDisposalSymbols.LogEwiSymbol).apply(env.lookupVariable(GraphicsDisposalSymbols.LogPictureBoxHdcSymbol).crossCons(Nil), null, globals).crossCons(
				env.lookupVariable(GraphicsDisposalSymbols.StatementSymbol).crossCons(Nil)),
			null, globals);
	}

	/// <summary>
	/// Callback for the flatmap in apply case 1. Label 0 adjoins the frame at the head of arg and
	/// builds the body with the globals stored in state[0]; other labels return null. The adjoined
	/// environment is also written to the static InternalFunction.addjoinresult, which every caller
	/// shares.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		if (label == 0)
		{
			InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
			result = BuildGraphicsDisposalBody(InternalFunction.addjoinresult, (Globals)state[0]);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on closureid. In case 1, when exp is callxoperator, every sch match is flatmapped
	/// through call to build one body per frame; otherwise only the head frame is used.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable bindings = null;
		switch (closureid)
		{
			case 2:
				bindings = BindReleaseArgs(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
					result = BuildReleaseExpression(env.adjoin((Frame)(object)bindings.getHead()), globals);
				break;
			case 1:
				bindings = BindSchMatchArgs(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
				{
					if ((object)exp != (object)GraphicsDisposalSymbols.CallXOperatorSymbol)
					{
						result = BuildGraphicsDisposalBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					else
					{
						object[] state = new object[] { globals };
						result = bindings.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
					}
				}
				break;
			case 0:
				bindings = BindStatementArgs(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
					result = BuildLogStatement(env.adjoin((Frame)(object)bindings.getHead()), globals);
				break;
		}

		// On no match, a callxoperator caller gets the empty stream, a symbol caller gets exp
		// itself back, and anything else throws OutOfTheLanguageException.
		if ((object)bindings == (object)KStream.theEmptyStream)
		{
			if ((object)exp == (object)GraphicsDisposalSymbols.CallXOperatorSymbol)
				result = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				result = exp;
			else
				throw new OutOfTheLanguageException(exp);
		}
		return result;
	}

	/// <summary>
	/// The copy keeps the id and takes the new environment. Globals is passed as null, and the
	/// constructor does not store it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new GraphicsDisposalClosure(closureid, env, null);
	}

	/// <summary>
	/// Accepts exp only when it is equalp to the first value of get-graphics-expr in the current
	/// frame, and then returns that frame unchanged; otherwise it returns the empty stream.
	/// </summary>
	[System.Serializable]
	public class GraphicsExprMatcher : SchMatcherFunc
	{
		private Environment env = null;

		public GraphicsExprMatcher(Environment e)
		{
			env = e;
		}

		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!cframe.getBinding(GraphicsDisposalSymbols.GetGraphicsExprSymbol).firstValue().equalp(exp))
				return KStream.theEmptyStream;
			return cframe;
		}
	}
}

[System.Serializable]
public class GraphicsDisposalFile : FileBase
{
	/// <summary>
	/// Defines apply-using-to-graphics with id 0 and then with id 1, in that order. It then
	/// registers a fresh id 2 closure under "Graphics Disposal" by applying register-rule on
	/// *selective-rules-manager* to (name closure), and returns 1.
	/// </summary>
	public int initialize(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		env.defineVariable(GraphicsDisposalSymbols.ApplyUsingToGraphicsSymbol, new GraphicsDisposalClosure(0, env, globals)).forceAllSolutions();
		env.defineVariable(GraphicsDisposalSymbols.ApplyUsingToGraphicsSymbol, new GraphicsDisposalClosure(1, env, globals)).forceAllSolutions();
		global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GraphicsDisposalSymbols.RegisterRuleSymbol, env.lookupVariable(GraphicsDisposalSymbols.SelectiveRulesManagerSymbol)).apply(GraphicsDisposalConstants.GraphicsDisposalName.crossCons(new GraphicsDisposalClosure(2, env, globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), null, globals).forceAllSolutions();
		return 1;
	}
}

}

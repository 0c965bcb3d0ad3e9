/*
 * Rewrites a call expression that matches a fixed shape: the call's first operand must be a
 * two-part dot form, the second an empty parameter list, and any later operands are captured as a
 * segment. apply binds the incoming arguments under ExpressionSymbol, and EvaluateBody runs the
 * match as a chain of stream stages, where each stage returns a frame or the empty stream. flatmap
 * continuations come back in through call with a label and the saved rest, environment and
 * globals. On a match, the first frame's bindings are adjoined and a funcall over nested dot forms
 * is built from x; otherwise nil is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_Refresh : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Refresh(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// EvaluateBody reads the arguments back from this new environment by looking up
			// ExpressionSymbol.
			newEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateBody(newEnv, globals);
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp _exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable sensor = null;
			Frame cframe = PairFrame.nil;
			// Only the head of the match stream is adjoined, so any later alternative frames are
			// ignored.
			if ((sensor = EvaluateFunctorArgs(_exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sensor.getHead());
				// Builds funcall(dot(dot(ToResult(x), id m5392), id m6048), id z16049); each
				// UpgradeMappings field is created on first use and reused on later calls.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.DotKeyword).apply(
						env.lookupVariable(SymbolCatalog.DotKeyword).apply(
							env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)
							.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5392 != null ? UpgradeMappings.m5392 : (UpgradeMappings.m5392 = new Compound(UpgradeMappings.m424, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
						.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m6048 != null ? UpgradeMappings.m6048 : (UpgradeMappings.m6048 = new Compound(UpgradeMappings.z1975, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z16049 != null ? UpgradeMappings.z16049 : (UpgradeMappings.z16049 = new Compound(UpgradeMappings.z1977, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				sensor = PairFrame.nil;;
				// A shape that does not match yields nil instead of an error.
				return Compound.nil;
			}
		}
		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)) != null)
			{
				// The functor itself is skipped and only its operand list is matched.
				return EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must be a dot form; its frame feeds label 1 of call, which
				// goes on to match the remaining operands.
				return EvaluateBindingArgs(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// This operand must be an empty parameter list; its frame then feeds label 0 of
				// call, which captures everything after it.
				return EvaluateTailArgs(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// StatementOpt is bound to a segment of whatever operands remain, even when none do,
			// so this last stage always produces a frame.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.StatementOpt, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateTailArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)) != null)
			{
				return ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the parameter-list form has no entries.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBindingArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: for (dot a b), x is bound to a and y to b, and
			// any other count fails the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			// arg is the frame from the previous stage, and state holds the remaining operands,
			// environment and globals; an unknown label returns null.
			switch (label)
			{
			
				case 1:
				
					result = EvaluateOperandList((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 0:
				
					result = EvaluateSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
			}
			return result;
		}
	}
}

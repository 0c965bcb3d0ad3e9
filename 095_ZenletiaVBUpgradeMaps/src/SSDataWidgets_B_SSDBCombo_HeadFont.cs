/*
 * Emits one of two expressions, chosen through IsDesignMode: a read of HeadFont through ArrowRes
 * of X, or an assignment of ArrowRes of Z to that same reference. apply binds the arguments to
 * Expression, then Evaluate tries two shapes in order: a DotRef with two operands (X, Y), then an
 * AndAssignOperator whose first operand is such a DotRef and which has exactly one more operand
 * (Z). The matchers signal failure with the empty stream, so a failed shape falls through to the
 * next and a total mismatch yields Compound.nil. Each branch hands ifmethod a label pair mapping
 * to a no-op or the built expression.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.VBUpgrade.Maps;
using Zenletia.VBUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_HeadFont: ClosureAtom
	{

		public SSDataWidgets_B_SSDBCombo_HeadFont(Environment env): base(env)
		{

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list is matched against the Expression pattern in the closure's own
			// environment, and Evaluate reads the expression back from the resulting environment.
			env = (Environment)MUtils.mmpat(SymbolAtoms.Expression, args, this.env);

			return Evaluate(env, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable env2 = null;
			Frame cframe = PairFrame.nil;
			// verum is true when the DotRef shape failed, since failure is signalled by identity
			// with theEmptyStream.
			bool verum = (env2 = MatchFunctorThenBind(args, cframe, env, globals)) == KStream.theEmptyStream;
			if (!verum)
			{
				// Only the first frame of the match is adjoined, giving the branches X and Y.
				env = env.adjoin((Frame)env2.getHead());
				
					// In ifmethod, label 50 is the no-op and label 49 the HeadFont read of X.
					return env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap(new ifinternalfunction(50, 49, this, env, globals));
			}

			else
			{
				verum = (env2 = MatchFunctorArgs(args, cframe, env, globals)) == KStream.theEmptyStream;
				if (!verum)
				{
					env = env.adjoin((Frame)env2.getHead());
					
						// In ifmethod, label 52 is the no-op and label 51 the HeadFont assignment.
						return env.lookupVariable(SymbolAtoms.IsDesignMode).flatmap(new ifinternalfunction(52, 51, this, env, globals));
				}

				else
				{
					env2 = PairFrame.nil;
					// Neither shape matched, so nil is returned rather than a stream.
					return Compound.nil;
				}
			}
		}

		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AndAssignOperator)) != null)
				return ApplyGenericCall(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Example: for (AndAssign (DotRef a b) c), exp is ((DotRef a b) c); MatchFunctorTail binds
		/// X=a, Y=b, and state carries the rest (c) so call label 0 can bind Z=c on each frame
		/// produced.
		/// </summary>
		public Flowable ApplyGenericCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable S = MatchFunctorTail(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return S.flatmap(new GenericInternalFunction(this, 0, state));
			}

			else
				return KStream.theEmptyStream;

		}

		public Flowable BindOneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one remaining operand is required: (c) binds Z, while () or (c d) give the
			// empty stream, failing the whole AndAssign shape.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, exp.car));

				return cframe;
			}

			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands: the first becomes X, the second Y.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));

				exp = exp.cdr;
				return cframe;
			}

			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorThenBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)
				return BindTwoParameters(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}

		public Flowable BindTwoParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same two-operand rule as BindTwoArguments, used for the standalone DotRef shape.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));

				exp = exp.cdr;
				return cframe;
			}

			else
				return KStream.theEmptyStream;
		}

		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result=null;
			// Label 0 is the continuation set up by ApplyGenericCall; state holds remaining
			// operands, environment and globals in that order, and arg is the frame from the
			// DotRef match. Other labels return null.
			switch (label)
			{
				case 0: 
					result = BindOneArgument(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
			}
			return result;
		}

		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable __result=null;
			switch (label)
			{
				case 51: 
				{
					// The one-element HeadFont argument list is built on first use and cached.
					Compound headFontArgs = CompoundCache.HeadFontArguments ?? (CompoundCache.HeadFontArguments = new Compound(CompoundCache.HeadFontAtom, Compound.nil));
					// Builds Assign(Dot(ArrowRes(X), Id(HeadFont)), ArrowRes(Z)).
					__result = (env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(headFontArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
					break;
				}
				case 52: 
					__result = (env.lookupVariable(SymbolAtoms.NopSymbol).apply(Compound.nil, null, globals));
					break;
				case 49: 
				{
					Compound headFontArgs = CompoundCache.HeadFontArguments ?? (CompoundCache.HeadFontArguments = new Compound(CompoundCache.HeadFontAtom, Compound.nil));
					// The same Dot(ArrowRes(X), Id(HeadFont)) as case 51, returned alone as a
					// read.
					__result = (env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(headFontArgs, null, globals).crossCons(Compound.nil)), null, globals));
					break;
				}
				case 50: 
					__result = (env.lookupVariable(SymbolAtoms.NopSymbol).apply(Compound.nil, null, globals));
					break;
			}
			return __result;
		}

	}


}

/*
 * Implements two closures chosen by closureid. With no arguments, id 0 returns a constant atom
 * from FormPropertyAtoms, and id 1 runs Solve. Solve first tries to rewrite the variable E when
 * its value matches a nested pattern, then evaluates it. Matching runs MatchFunctor,
 * ProcessClauses, CheckArguments and ValidateArguments, each giving either the current frame or
 * the empty stream. Matching frames are flatmapped through call label 0 into BindSegments, which
 * binds E_b to the remaining arguments as a segment. When arguments are supplied, apply falls back
 * on exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs: 0 for the constant result, 1 for Solve; getcopy carries
		/// it into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and every helper receive globals on each call
		/// instead.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Both cases take the no-argument path only when args is exactly Compound.nil; they then
		/// adjoin the head of an empty PairFrame to env before running the body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable done = null, result = null;
			switch (closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						done = PairFrame.nil;
						result = NoSolutions(env.adjoin((Frame)done.getHead()), globals);
					}
					else
						done = KStream.theEmptyStream;
					break;
				case 1:
					if (args == Compound.nil)
					{
						done = PairFrame.nil;
						result = Solve(env.adjoin((Frame)done.getHead()), globals);
					}
					else
						done = KStream.theEmptyStream;
					break;
			}
			// done is set to the empty stream only when arguments were supplied. A failure symbol
			// then yields an empty stream, any other symbol is returned as is, and any other
			// expression raises OutOfTheLanguageException.
			if (done == KStream.theEmptyStream)
			{
				if (exp == Symbols._symbol_failure)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// forceAllSolutions drives the match so that any setVariable on E in BuildFrames happens
		/// before E is read below. The result is intensionalEval applied to eval(Untyped, E).
		/// </summary>
		public Flowable Solve(Environment env, Globals globals)
		{
			BuildFrames(env, globals).forceAllSolutions();
			return env.lookupVariable(Symbols._symbol_intensionalEval___3).apply(env.lookupVariable(Symbols._symbol_eval___1).apply(env.lookupVariable(Symbols._symbol_Untyped).crossCons(env.lookupVariable(Symbols._symbol_E).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Reads the head of E's value. On a match it replaces E with a betaRed term built from the
		/// bindings; on no match E is left untouched and nil is returned.
		/// </summary>
		public Flowable BuildFrames(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols._symbol_E).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// On success the head of the returned stream is the frame holding E_b, and adjoining
			// it lets E_b be looked up below.
			if ((result = MatchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				Flowable betaRed = env.lookupVariable(Symbols._symbol_betaRed___4);
				Flowable app = env.lookupVariable(Symbols._symbol_app);
				Flowable constant = env.lookupVariable(Symbols._symbol_const);
				// The three compounds are created on FormPropertyAtoms on first use and reused by
				// later calls.
				if (FormPropertyAtoms.CachedCompound23 == null)
					FormPropertyAtoms.CachedCompound23 = new Compound(FormPropertyAtoms.FontTypeName, Compound.nil);
				// typeTerm is app(const(FontTypeName), list(intensionalEval(E_b))).
				Flowable typeTerm = app.apply(constant.apply(FormPropertyAtoms.CachedCompound23, null, globals).crossCons(env.lookupVariable(Symbols._symbol_list).apply(env.lookupVariable(Symbols._symbol_intensionalEval___3).apply(env.lookupVariable(Symbols._symbol_E_b).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable pair = env.lookupVariable(Symbols._symbol_pair);
				Flowable beta = env.lookupVariable(Symbols._symbol_beta);
				if (FormPropertyAtoms.CachedCompound22 == null)
					FormPropertyAtoms.CachedCompound22 = new Compound(FormPropertyAtoms.StdoleName, Compound.nil);
				Flowable libraryTerm = beta.apply(FormPropertyAtoms.CachedCompound22, null, globals);
				Flowable fontBeta = env.lookupVariable(Symbols._symbol_beta);
				if (FormPropertyAtoms.CachedCompound21 == null)
					FormPropertyAtoms.CachedCompound21 = new Compound(FormPropertyAtoms.FontName, Compound.nil);
				// The new value of E is betaRed(typeTerm, pair(beta(StdoleName), beta(FontName))).
				return env.setVariable(Symbols._symbol_E, betaRed.apply(typeTerm.crossCons(pair.apply(libraryTerm.crossCons(fontBeta.apply(FormPropertyAtoms.CachedCompound21, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// A null result from the functor check means no match. Otherwise the cdr, which holds the
		/// arguments after the functor, goes to ProcessClauses.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols._symbol_red__Ap___7)) != null)
			{
				return ProcessClauses(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only the first argument is checked, and each frame it yields is passed with the
		/// remaining arguments to call label 0. For arguments (a b c), a is checked and (b c)
		/// becomes E_b. An empty argument list fails.
		/// </summary>
		public Flowable ProcessClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return CheckArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds E_b to a SegmentAtom over exp with a nil tail and returns the extended frame as
		/// the stream result.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols._symbol_E_b, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same shape as MatchFunctor one level down: the argument must carry the red__b_sub__b_3_
		/// functor.
		/// </summary>
		public Flowable CheckArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols._symbol_red__b_sub__b_3_)) != null)
			{
				return ValidateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ValidateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one argument equal to FontTypeName, returning the
			// unchanged frame as a single solution.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(FormPropertyAtoms.FontTypeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores env and globals and returns the shared FormPropertyAtoms.EmptyString atom.
		/// </summary>
		public Flowable NoSolutions(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}
		
		/// <summary>
		/// Continuation used by flatmap in ProcessClauses. Label 0 unpacks the state array built
		/// there (remaining arguments, env, globals) and binds the segment into the frame arg;
		/// other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
			{
				result = BindSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment; globals is passed as null, which
		/// the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
	}
}

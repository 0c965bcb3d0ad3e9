/*
 * Picks its behaviour from closureid. Id 1 takes exactly two arguments, binds them in a new frame
 * and evaluates a nested chain of functions looked up in the environment. Id 0 takes no arguments
 * and returns the shared EmptyString atom. When the arguments don't fit, apply falls back on its
 * exp argument: the symbol z1124441 gives the empty stream, any other symbol is returned as is,
 * and anything else throws OutOfTheLanguageException. getcopy rebuilds the closure with the same
 * id over another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable]
	public class SegmentClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 0 for the no-argument case, 1 for the two-argument case.
		/// Any other value matches neither case, so both results stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Binds the first argument to m124494 and the second to m124524. Any length other than two
		/// gives the empty stream, which apply reads as a mismatch. For example, (a b) gives a
		/// frame with both bindings, while (a) or (a b c) gives the empty stream.
		/// </summary>
		public  Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
		}
		public  Flowable EvaluateSegment(Environment env, Globals globals)
		{
			// Read from the inside out: m124540 is applied to the value of m124524. m124650 is
			// applied to that result paired with z1124651's result on the cached (AutoSizeName)
			// list. z1124649 gets that value followed by FALSE, and m124648 gets what z1124649
			// returns. The cached compound is built on first use and reused after that.
			return env.lookupVariable(Symbols.m124648).apply(env.lookupVariable(Symbols.z1124649).apply(env.lookupVariable(Symbols.m124650).apply(env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1124651).apply(FormPropertyAtoms.CachedCompound20 ?? (FormPropertyAtoms.CachedCompound20 = new Compound(FormPropertyAtoms.AutoSizeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public  Flowable EvaluateEmpty(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}
		/// <summary>
		/// The body runs in the closure's own environment extended by the matched frame, which is
		/// an empty frame for id 0.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tepsilon = null;
			Flowable tval = null;
			switch (closureid)
			{
				case 1:
					if ((tval = MatchArguments(args, env, globals)) != KStream.theEmptyStream)
					{
						tepsilon = EvaluateSegment(env.adjoin((Frame) tval.getHead()), globals);
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
					    tval = PairFrame.nil;
						tepsilon = EvaluateEmpty(env.adjoin((Frame) tval.getHead()), globals);
					}
					else  // Represents failure to coerce type
    					{
    						tval = KStream.theEmptyStream;
    					}
					break;
			}
 
			// Reached only on a mismatch. Here exp decides the result instead of a body
			// evaluation.
			if (tval == KStream.theEmptyStream)
			{
				if (exp == Symbols.z1124441)
				{
					tepsilon = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					tepsilon = exp;
				}
				else  // Represents failure to coerce type
    					{
    						OutOfTheLanguageException exception = new OutOfTheLanguageException(exp);
    						throw exception;
    					}
			}
 
			return tepsilon;
		}
		/// <summary>
		/// The copy keeps the id but is bound to the given environment. globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentClosure(this.closureid, env, null);
		}
		public SegmentClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
	}
}

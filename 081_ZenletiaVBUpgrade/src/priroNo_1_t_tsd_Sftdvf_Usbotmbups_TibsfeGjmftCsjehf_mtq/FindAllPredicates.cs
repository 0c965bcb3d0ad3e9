/*
 * Matches a value-in-array form whose first argument is of the InconsistentIdFromSharedFileUpgrade
 * type, binding that argument as IdRef and the remaining arguments as a Params segment. smatch
 * starts from the empty frame, and the result is one frame or the empty stream, with no predicate
 * checks or chained steps.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	[Serializable()]
	public class FindAllPredicates : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is the expression headed by ValInArrayMarker, so the cast holds
			// and its cdr is the argument list.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ValInArrayMarker))!=null)
			{
				return MatchValInArrayArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals))
				{
					// Binds IdRef rather than the ArrayRef name used by CutPredicates for the same
					// position, so rules reading these frames must use IdRef.
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdRef, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Every argument after the first becomes Params: ValInArray(a) binds an empty segment,
			// ValInArray(a, x, y) binds (x y); ValInArray() gives no matches.
			return BindParams(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	return cframe;
		}

		public FindAllPredicates(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(e, g, -1)
		{
			type = SymbolCatalog.InconsistentExpressionFromSharedFile;
			// Registers under the same symbol and type as CutPredicates, so both define the same
			// variable in the environment.
			env.defineVariable(SymbolCatalog.InconsistentExpressionFromSharedFile, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_0001 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_0002 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			temp_0001 = MatchValInArray(exp, temp_0002, env, globals);
			return temp_0001;
		}
	}
}

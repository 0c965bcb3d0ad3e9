/*
 * Builds the runtime object for one form (registered as VbPredefinedStatement with functor
 * AmpLineInp) and the closures that act as its methods. PairTypeConstructor2.match splits a
 * two-element compound into the HandleName and Buffer bindings. execbody attaches three
 * CompositeClosure instances, one each under GetStr, Lprint and ToRes. Every closure is one class
 * whose closureid picks the body that apply runs. Closures 0 and 1 return fixed keyword atoms, and
 * closure 2 evaluates a nested call chain over the bound fields.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class PairTypeConstructor2 :  TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor; the constructor itself also binds
		/// VbPredefinedStatement, so one call defines two variables.
		/// </summary>
		public static Flowable DefinePairForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return 	env.defineVariable(functor, new PairTypeConstructor2(env,globals));
		}


		public override void execbody(Environment env, Globals globals)
		{
			// Methods are attached only while the environment does not report itself as
			// initialized, so a repeated execbody does not redefine them.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new CompositeClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new CompositeClosure(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new CompositeClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Only an exact two-element compound matches, e.g. (h b) gives HandleName=h and Buffer=b;
		/// any other length returns the empty stream to signal no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
		if (exp.Length() == 2)
			{
				fr = fr.addBinding(new Binding(VbSymbols.HandleName, exp.car));
				// Advance past the first element so the next car is the second element.
				exp = exp.cdr;
				fr = fr.addBinding(new Binding(VbSymbols.Buffer, exp.car));
				exp = exp.cdr;
				return fr;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The base constructor receives AmpLineInp; env, globals and type are stored on the
		/// inherited fields.
		/// </summary>
		public PairTypeConstructor2(Environment e, Globals g):base(VbSymbols.AmpLineInp)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		}
	}
	[Serializable()]
	public class CompositeClosure :  ClosureAtom
	{
		public Flowable EvaluateCompositeChain(Environment env, Globals globals)
		{
			// ForceType is applied to AmpLong() followed by the HandleName value, ArrowRes is
			// applied to the Buffer value, and ColonVbLineInp is applied to those two results in
			// that order.
			return env.lookupVariable(VbSymbols.ColonVbLineInp).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Buffer).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable ReturnSentinelValue(Environment env, Globals globals)
		{
			return VbKeywordAtoms.LineInputKeyword;
		}
		public Flowable ReturnNilValue(Environment env, Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}

		/// <summary>
		/// Set once by the constructor and copied by getcopy, so a copy keeps running the same
		/// body.
		/// </summary>
		public int closureid=0;
		public CompositeClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Every body accepts only an empty argument list; it runs in env extended with the head of
		/// an empty frame, and any other arguments fall to the shared fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable fr=null;
			switch (closureid)
			{
				case 2: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =EvaluateCompositeChain(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
				case 1: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =ReturnSentinelValue(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
				case 0: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =ReturnNilValue(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
			}
			 
			// On no match, Callxoperator yields the empty stream, any other symbol is returned
			// unchanged, and a non-symbol raises OutOfTheLanguageException.
			if (fr == KStream.theEmptyStream)	
			{
				if (exp == VbSymbols.Callxoperator)
				ret = KStream.theEmptyStream;
				else	
					if (exp is SymbolAtom)
				    ret = exp;
					else
					throw new OutOfTheLanguageException(exp); 
			}

			return ret;
		}
		/// <summary>
		/// The copy is built with null globals and keeps this closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new CompositeClosure(closureid,env,null);
		}
	}
}

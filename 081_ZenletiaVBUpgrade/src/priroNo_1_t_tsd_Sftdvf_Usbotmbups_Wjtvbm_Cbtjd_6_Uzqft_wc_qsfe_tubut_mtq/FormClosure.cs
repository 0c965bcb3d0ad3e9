/*
 * Builds the runtime object for another form (registered as VbPrintItem with functor AmpPrintItem)
 * and its FormClosure methods. FormTypeConstructor.match accepts only an empty compound. execbody
 * attaches four closures: GetStr, SetType, GetTypeSymbol and ToRes. It also stores a fresh
 * AmpString() result in TypeKeyword on every call. FormClosure.apply dispatches on closureid.
 * Closure 1 (SetType) is the only one that takes an argument, which it writes into TypeKeyword.
 * The others take no arguments and either call a looked-up procedure or return a fixed atom.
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
	public class FormTypeConstructor :  TypeConstructor
	{
		public static Flowable DefineForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return 	env.defineVariable(functor, new FormTypeConstructor(env,globals));
		}


		public override void execbody(Environment env, Globals globals)
		{
			// Methods are attached only while the environment is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new FormClosure(0, env, globals));
				env.defineMethod(VbSymbols.SetType, new FormClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new FormClosure(2, env, globals));
				env.defineMethod(VbSymbols.ToRes, new FormClosure(3, env, globals));
			}
			// Outside the guard, so TypeKeyword is reset to a new AmpString() result on every
			// execbody.
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(Compound.nil, null,globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			// The form carries no fields, so only nil matches and an empty frame is returned.
			if (exp == Compound.nil)
			{
				
				return fr;
			}
			return KStream.theEmptyStream;
		}
		public FormTypeConstructor(Environment e, Globals g):base(VbSymbols.AmpPrintItem)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbPrintItem;
			e.defineVariable(VbSymbols.VbPrintItem, this);
		}
	}
	[Serializable()]
	public class FormClosure :  ClosureAtom
	{
		public Flowable ApplyHeadProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.Segment).apply(Compound.nil, null, globals);
		}
		public Flowable ApplyTailProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.AmpVariant).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument, e.g. (t) binds NewType=t, while () or (a b) return the
		/// empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fr = fr.addBinding(new Binding(VbSymbols.NewType, exp.car));
				
				return fr;
				
			}
			return KStream.theEmptyStream;
		}
		public Flowable AssignBoundValue(Environment env, Globals globals)
		{
			// Overwrites TypeKeyword with the value bound by BindFirstArgument, and the
			// setVariable result becomes the closure's result.
			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		public Flowable ReturnDefault(Environment env, Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}

		public int closureid=0;
		public FormClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Ids 0, 2 and 3 require empty arguments; id 1 goes through BindFirstArgument, so a wrong
		/// argument count leaves fr as the empty stream and reaches the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable fr=null;
			switch (closureid)
			{
				case 3: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =ApplyHeadProcedure(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
				case 2: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =ApplyTailProcedure(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
				case 1: 
				fr = BindFirstArgument(args,env,globals);
				
				// Without this check, getHead would be called on the empty stream instead of a
				// frame.
				if (fr != KStream.theEmptyStream) 	ret = AssignBoundValue(env.adjoin((Frame)fr.getHead()), globals);
				break;
				case 0: 
				if (args == Compound.nil){ fr=PairFrame.nil;ret =ReturnDefault(env.adjoin((Frame)fr.getHead()),globals);}

				else 	fr=KStream.theEmptyStream;
				break;
			}
			 
			// Same fallback as before: Callxoperator gives the empty stream, another symbol is
			// returned as is, and anything else throws.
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
		/// The copy shares closureid but gets null globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormClosure(closureid,env,null);
		}
	}
}

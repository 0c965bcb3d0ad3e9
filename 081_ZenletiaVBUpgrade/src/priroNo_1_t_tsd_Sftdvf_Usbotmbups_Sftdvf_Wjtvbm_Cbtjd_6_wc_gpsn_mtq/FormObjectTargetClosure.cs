/*
 * Builds a form-object target by looking up the values bound to the type, name, properties and
 * components symbols and applying the FormObjectTarget value to them. These are the symbols that
 * ListProcedures.match binds, so the closure expects an environment that carries such bindings.
 * Only closure id 0 with an empty argument list leads to BuildTarget.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
	[System.Serializable]
	public class FormObjectTargetClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Assembles the list (type name P C) and applies the FormObjectTarget value to it. P is
		/// the properties keyword value applied to the properties segment appended to nil, and C is
		/// built the same way for components. Each apply here gets a null expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTarget ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(SymbolNames.FormObjectTarget).apply( env.lookupVariable(SymbolNames.TypeSymbol).crossCons(env.lookupVariable(SymbolNames.NameSymbol).crossCons(env.lookupVariable(SymbolNames.PropertiesKeyword).apply(env.lookupVariable(SymbolNames.PropertiesName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.ComponentsKeyword).apply(env.lookupVariable(SymbolNames.ComponentsName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Selects the branch taken in apply, and getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		public FormObjectTargetClosure ( int  cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		:
		base (env)
		{
			this.closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp , Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable back = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			switch(this.closureid)
			{
				case 0:
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of the empty pair frame is adjoined to env before BuildTarget
						// runs its lookups.
						back = BuildTarget ( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
					}
					else
					{
						f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// When the arguments are not empty, the call expression decides the result.
			// CallXOperator yields the empty stream, any other symbol is returned as it stands,
			// and anything else is rejected with OutOfTheLanguageException.
			if(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolNames.CallXOperator)
				{
					back = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					back = exp;
				}
				else
				{
					throw  new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
				}
			}
			return back;
		}
		/// <summary>
		/// A copy keeps the closure id but is bound to the given environment, and globals is passed
		/// as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env)
		{
			return new FormObjectTargetClosure ( this.closureid, env , null );
		}
	}
}

/*
 * Defines a closure atom whose apply method picks one of four call shapes by closureid. Each shape
 * first binds the call's operands, by position, to fixed symbols in a new frame. If the operand
 * count does not match, binding returns KStream.theEmptyStream instead. On a match, the frame is
 * adjoined to the closure's captured environment, and a Build method looks those symbols back up
 * to call an add-reference procedure from the environment on the current project. On a mismatch,
 * apply falls back on the exp it was given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{	
	[Serializable]
	public class SpecialFormClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 3 takes six operands, 2 takes two, 1 takes one, and 0 takes
		/// one bound to CompleteName. Any other value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept here; the environment goes to the base ClosureAtom, and apply later
		/// reads it as env.
		/// </summary>
		public SpecialFormClosure3(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		
		public  Flowable BindSixOperands(Compound exp,Environment env,Globals globals)
		{
			Frame newenv = PairFrame.nil;
			// Accepts exactly six operands, bound in order to RefFullName, Guid, Lcid, Major,
			// Minor and Tool. Any other length returns the empty stream, which apply treats as no
			// match.
			if ((exp.Length()==6))
			{
				
				// Each addBinding result is assigned back to newenv, so the frame gains one
				// binding per operand while exp steps down the list.
				newenv = newenv.addBinding(new Binding(SymbolRegistry.RefFullNameSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.GuidSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.LcidSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.MajorSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.MinorSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.ToolSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return newenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable BuildSixOperandCall(Environment env,Globals globals)
		{
			// Calls the procedure bound to GetProject with no arguments. Its result goes first,
			// followed by the six bound values, to the procedure bound to
			// QualaraProjectInfoAddComReference; the crossCons chain ends in Compound.nil.
			return env.lookupVariable(SymbolRegistry.QualaraProjectInfoAddComReferenceSymbol).apply(
				env.lookupVariable(SymbolRegistry.GetProjectSymbol).apply(
					(Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolRegistry.RefFullNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GuidSymbol).crossCons(env.lookupVariable(SymbolRegistry.LcidSymbol).crossCons(env.lookupVariable(SymbolRegistry.MajorSymbol).crossCons(env.lookupVariable(SymbolRegistry.MinorSymbol).crossCons(env.lookupVariable(SymbolRegistry.ToolSymbol).crossCons((Flowable)Compound.nil)))))))
											,null,globals);
		}
		public  Flowable BindTwoOperands(Compound exp,Environment env,Globals globals)
		{
			Frame newenv = PairFrame.nil;
			// Exactly two operands, bound to RefFullName and Version, are accepted.
			if ((exp.Length()==2))
			{
				
				newenv = newenv.addBinding(new Binding(SymbolRegistry.RefFullNameSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				newenv = newenv.addBinding(new Binding(SymbolRegistry.VersionSymbol,(Flowable)exp.car));
				exp = exp.cdr;
				return newenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable BuildTwoOperandCall(Environment env,Globals globals)
		{
			// Passes the project, RefFullName and Version to the procedure bound to
			// QualaraProjectInfoAddReference.
			return env.lookupVariable(SymbolRegistry.QualaraProjectInfoAddReferenceSymbol).apply(
				env.lookupVariable(SymbolRegistry.GetProjectSymbol).apply(
					(Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolRegistry.RefFullNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.VersionSymbol).crossCons((Flowable)Compound.nil)))
											,null,globals);
		}
		public  Flowable BindOneOperand(Compound exp,Environment env,Globals globals)
		{
			Frame newenv = PairFrame.nil;
			// Accepts exactly one operand: an empty list fails the first test, and a list of two
			// or more fails the second. For example, (a) binds a, while (a b) returns the empty
			// stream.
			if (!(((exp==Compound.nil)||(exp.cdr!=Compound.nil))))
			{
				
				newenv = newenv.addBinding(new Binding(SymbolRegistry.RefFullNameSymbol,(Flowable)exp.car));
				return newenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable BuildOneOperandCall(Environment env,Globals globals)
		{
			// Makes the same call as the two-operand form, with UpgradeAtomTable.EmptyString in
			// the version position.
			return env.lookupVariable(SymbolRegistry.QualaraProjectInfoAddReferenceSymbol).apply(
				env.lookupVariable(SymbolRegistry.GetProjectSymbol).apply(
					(Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolRegistry.RefFullNameSymbol).crossCons(((Sexp)UpgradeAtomTable.EmptyString).crossCons((Flowable)Compound.nil)))
											,null,globals);
		}
		public  Flowable BindSingleSymbol(Compound exp,Environment env,Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if (!(((exp==Compound.nil)||(exp.cdr!=Compound.nil))))
			{
				
				// Binds the single operand to CompleteName; EmptyResult then ignores the frame and
				// returns Compound.nil.
				newenv = newenv.addBinding(new Binding(SymbolRegistry.CompleteNameSymbol,(Flowable)exp.car));
				return newenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable EmptyResult(Environment env,Globals globals)
		{
			return Compound.nil;
		}
		public override Flowable apply(Compound args , Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable newenv = null;
			switch (closureid)
			{
				case 3:
					newenv = BindSixOperands(args,env,globals);
					if (newenv!=KStream.theEmptyStream)
					{
						// On a match, the bound frame is adjoined to the captured env so the Build
						// method can look the operands up by symbol.
						result = BuildSixOperandCall(env.adjoin((Frame)newenv.getHead()),globals);
					}
					break;
				case 2:
					newenv = BindTwoOperands(args,env,globals);
					if (newenv!=KStream.theEmptyStream)
					{
						result = BuildTwoOperandCall(env.adjoin((Frame)newenv.getHead()),globals);
					}
					break;
				case 1:
					newenv = BindOneOperand(args,env,globals);
					if (newenv!=KStream.theEmptyStream)
					{
						result = BuildOneOperandCall(env.adjoin((Frame)newenv.getHead()),globals);
					}
					break;
				case 0:
					newenv = BindSingleSymbol(args,env,globals);
					if (newenv!=KStream.theEmptyStream)
					{
						result = EmptyResult(env.adjoin((Frame)newenv.getHead()),globals);
					}
					break;
				// newenv stays null here, so the fallback below is skipped and null is returned.
				default:
					break;
			}
			// On an operand-count mismatch, an exp equal to CallXOperatorSymbol yields the empty
			// stream. Any other symbol atom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (newenv==KStream.theEmptyStream)
			{
				if (exp==SymbolRegistry.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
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
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but captures the given environment, passing null for
			// globals.
			return new SpecialFormClosure3(closureid,env,null);
		}
	}
}

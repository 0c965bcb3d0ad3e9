/*
 * Two closure atoms each run one of four behaviours, picked by an integer id fixed at
 * construction. In apply, the match step checks that the argument list holds exactly one element
 * and wraps it in a new frame that binds SymbolNames.z1239907. That frame is adjoined to the
 * closure's captured environment before the chosen action runs. Each action looks up
 * SymbolNames.m239938 in that environment and applies it to a one-element list holding a
 * VbConstantMappings value; the list is built on first use and then kept in a static field. When
 * matching fails, the exp argument decides the outcome: one particular symbol gives the empty
 * stream, any other symbol is returned unchanged, and anything else throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	#region ClosureClasses
	#region ClosureObject1
	/// <summary>
	/// Ids 3, 2, 1 and 0 select the DragMove, DragCopy, SelectionMultiSimple and SelectionOne pairs
	/// in apply.
	/// </summary>
	[System.Serializable()]
	public class CellValueGoalP : ClosureAtom
	{
		/// <summary>
		/// Chooses the switch case in apply. The field is public and writable, so changing it after
		/// construction changes which pair runs.
		/// </summary>
		public int closureid = (int) (0);
		/// <summary>
		/// The globals argument is not stored: only the id is kept here, and the environment is
		/// kept through the base constructor.
		/// </summary>
		public CellValueGoalP(int cid, Environment env, Globals globals) : 
			base(env)
		{
			closureid = cid;
		}
		
		
		#region MethodsInvokedInItsBody
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (x) it returns a frame binding
		/// SymbolNames.z1239907 to x. For () or (x y) it returns the empty stream, which apply
		/// treats as no match. The env and globals parameters are not used.
		/// </summary>
		public Flowable MatchDragMoveArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The environment here is the one apply builds: the captured environment plus the matched
		/// frame. The value found is applied to (NetDragMove), with null as exp.
		/// </summary>
		public Flowable ApplyDragMove(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			// The field starts out null, and the first call fills it. After that, every instance
			// and every call shares the same Compound object.
			if (VbConstantMappings.ReservedCompound053 != null)
				args = VbConstantMappings.ReservedCompound053;
			else
			{
				args = new Compound(VbConstantMappings.NetDragMove, Compound.nil);
				VbConstantMappings.ReservedCompound053 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		/// <summary>
		/// Follows the same one-element rule as MatchDragMoveArgs. The drag-copy pair differs only
		/// in the constant that ApplyDragCopy passes.
		/// </summary>
		public Flowable MatchDragCopyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyDragCopy(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			// Each constant has its own static cache field, so the pairs never share an argument
			// list.
			if (VbConstantMappings.ReservedCompound054 != null)
				args = VbConstantMappings.ReservedCompound054;
			else
			{
				args = new Compound(VbConstantMappings.NetDragCopy, Compound.nil);
				VbConstantMappings.ReservedCompound054 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		public Flowable MatchSelectionMultiSimpleArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySelectionMultiSimple(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			if (VbConstantMappings.ReservedCompound055 != null)
				args = VbConstantMappings.ReservedCompound055;
			else
			{
				args = new Compound(VbConstantMappings.NetSelectionMultiSimple, Compound.nil);
				VbConstantMappings.ReservedCompound055 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		public Flowable MatchSelectionOneArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySelectionOne(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			if (VbConstantMappings.ReservedCompound056 != null)
				args = VbConstantMappings.ReservedCompound056;
			else
			{
				args = new Compound(VbConstantMappings.NetSelectionOne, Compound.nil);
				VbConstantMappings.ReservedCompound056 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		#endregion
		
		/// <summary>
		/// On a successful match, the head of the returned frame stream is adjoined to this.env.
		/// The action then sees both the captured bindings and the new argument binding.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable _tmp1 = null;
			// For example, closureid 2 with args (v) binds v and returns ApplyDragCopy's result.
			// With () or (v w), the match fails and control falls through to the exp check below.
			switch (closureid)
			{
				case 3:
					_tmp1 = MatchDragMoveArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplyDragMove(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 2:
					_tmp1 = MatchDragCopyArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplyDragCopy(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 1:
					_tmp1 = MatchSelectionMultiSimpleArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplySelectionMultiSimple(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 0:
					_tmp1 = MatchSelectionOneArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplySelectionOne(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
			}
			// This block is entered only after a failed match. An id outside 0 to 3 matches no
			// case, so _tmp1 stays null, the block is skipped and null is returned.
			if (_tmp1 == KStream.theEmptyStream)
			{
				// This is a reference comparison, so only the exact SymbolNames.z1239929 object
				// yields the empty stream. Any other SymbolAtom is handed back unchanged, and
				// every other exp throws.
				if (exp == SymbolNames.z1239929)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return result;
		}
		/// <summary>
		/// Keeps the same id but binds it to a different environment. Globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new CellValueGoalP(closureid, env, null);
		}
	}
	#endregion
	#region ClosureObject2
	/// <summary>
	/// Has the same structure as CellValueGoalP. Ids 3, 2, 1 and 0 select SelectionMultiExtended,
	/// ComboSimple, ComboDropDownList and ComboDropDown.
	/// </summary>
	[System.Serializable()]
	public class CellValueGoalO : ClosureAtom
	{
		public int closureid = (int) (0);
		public CellValueGoalO(int cid, Environment env, Globals globals) : 
			base(env)
		{
			closureid = cid;
		}
		
		
		#region MethodsInvokedInItsBody
		public Flowable MatchSelectionMultiExtendedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySelectionMultiExtended(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			// This pair caches in ReservedCompound057, and the combo pairs use 059 to 061. All
			// instances share these static fields.
			if (VbConstantMappings.ReservedCompound057 != null)
				args = VbConstantMappings.ReservedCompound057;
			else
			{
				args = new Compound(VbConstantMappings.NetSelectionMultiExtended, Compound.nil);
				VbConstantMappings.ReservedCompound057 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		public Flowable MatchComboSimpleArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyComboSimple(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			if (VbConstantMappings.ReservedCompound059 != null)
				args = VbConstantMappings.ReservedCompound059;
			else
			{
				args = new Compound(VbConstantMappings.NetComboSimple, Compound.nil);
				VbConstantMappings.ReservedCompound059 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		public Flowable MatchComboDropDownListArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyComboDropDownList(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			if (VbConstantMappings.ReservedCompound060 != null)
				args = VbConstantMappings.ReservedCompound060;
			else
			{
				args = new Compound(VbConstantMappings.NetComboDropDownList, Compound.nil);
				VbConstantMappings.ReservedCompound060 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		public Flowable MatchComboDropDownArgs(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((((object) exp != (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil)))
			{
				result = result.addBinding(new Binding(SymbolNames.z1239907, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyComboDropDown(Environment env, Globals globals)
		{
			Flowable arg = env.lookupVariable(SymbolNames.m239938);
			Compound args;
			if (VbConstantMappings.ReservedCompound061 != null)
				args = VbConstantMappings.ReservedCompound061;
			else
			{
				args = new Compound(VbConstantMappings.NetComboDropDown, Compound.nil);
				VbConstantMappings.ReservedCompound061 = args;
			}
			
			return arg.apply(args, null, globals);
		}
		#endregion
		
		/// <summary>
		/// Dispatch works as in CellValueGoalP.apply: match, adjoin the frame to this.env, then run
		/// the selected action.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable _tmp1 = null;
			switch (closureid)
			{
				case 3:
					_tmp1 = MatchSelectionMultiExtendedArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplySelectionMultiExtended(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 2:
					_tmp1 = MatchComboSimpleArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplyComboSimple(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 1:
					_tmp1 = MatchComboDropDownListArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplyComboDropDownList(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
				case 0:
					_tmp1 = MatchComboDropDownArgs(args, env, globals);
					if (_tmp1 != KStream.theEmptyStream)
					{
						result = ApplyComboDropDown(this.env.adjoin((Frame) _tmp1.getHead()), globals);
					}
					break;
			}
			// Uses the same fallback: after a failed match, SymbolNames.z1239929 gives the empty
			// stream, other symbols are echoed, and anything else throws. An unknown id returns
			// null.
			if (_tmp1 == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.z1239929)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return result;
		}
		/// <summary>
		/// The copy keeps closureid and replaces only the captured environment.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new CellValueGoalO(closureid, env, null);
		}
	}
	#endregion
	#endregion
}

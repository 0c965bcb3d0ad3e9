/*
 * Builds the global-variable initialization code for the current module by calling procedures that
 * are looked up by symbol in the evaluator environment and applied to argument lists made with
 * crossCons. One closure class carries four bodies, and closureid picks which one apply runs: id 0
 * builds a public void sub named InitGlobalVarsSubName, id 1 maps an id-2 closure over the
 * module's recorded global variables, id 2 turns one Epair of name and type into an assignment,
 * and id 3 runs the global-variable check with the project name. Matched data travels as a Frame
 * that binds VarName and VarType and is adjoined to the closure's environment before the builder
 * reads those symbols back. When a match fails, apply falls back to an empty stream, the operator
 * symbol itself, or an OutOfTheLanguageException.
 */
using System;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid at construction; copies made through getcopy
	/// keep that id but bind to a new environment.
	/// </summary>
	[Serializable]
	public class PredicateProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies HasGlobalVarsCheck to a one-element argument list holding ProjectNameGlobal's
		/// value, and returns whatever that procedure yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.HasGlobalVarsCheck).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		
		/// <summary>
		/// Evaluates inside out: GetCurGlobalVars() is called with no arguments, GetHash looks it
		/// up under CurrentModuleName, the result is wrapped as the single argument to
		/// SegmentReverse, and MapSegment then applies a fresh id-2 closure to each entry of the
		/// reversed segment. For example, if the hash holds [Epair(a,T1), Epair(b,T2)], the mapping
		/// sees b first and then a, and each entry yields one assignment built by
		/// BuildVarInitialization.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapGlobalVarInitializers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.MapSegment).apply(new PredicateProcedure(2,env,globals).crossCons(env.lookupVariable(LispSymbols.SegmentReverse).apply(env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.GetCurGlobalVars).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument. It is nil when args is empty, and any list with a non-nil
		/// cdr is two or more arguments; either case gives the empty stream, so (x) matches but ()
		/// and (x y) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame, so the resulting frame holds only the bindings
			// that BindVarPair adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchVarPair(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The functor check returns null unless exp is headed by Epair; the non-null result is
			// reassigned to exp and cast to Compound so its cdr, the pair's operands, can be
			// bound.
			if(null!=(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Epair)))
			{
				return BindVarPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds the first operand to VarName and the second to VarType. Any operand count other
		/// than two gives the empty stream, and the caller reads that as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length()==2)
			{
				// addBinding returns the extended frame, so the result must be assigned back to
				// cframe or the binding would be lost.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reads VarName and VarType from env, so it only works after a frame from BindVarPair has
		/// been adjoined. It joins CurrentModuleName, VarNameSeparator and VarName with
		/// StringAppend into a lookup key. The GetRenamedName procedure, obtained through the
		/// renaming table, is applied to that key, VarName and the table's Reference procedure.
		/// IdKeyword wraps the renamed name, and AssignKeyword pairs it with GetDefaultValue
		/// applied to VarType. For module M and variable x, the key is M, then the separator, then
		/// x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildVarInitialization(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetRenamedName,env.lookupVariable(LispSymbols.RenamingTable)).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentServerConstants.VarNameSeparator).crossCons(env.lookupVariable(LispSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.Reference,env.lookupVariable(LispSymbols.RenamingTable)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.GetDefaultValue).apply(env.lookupVariable(LispSymbols.VarType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		
		/// <summary>
		/// Returns an empty Segment unless both tests hold: IsPrjFromCompServer returns something
		/// other than FALSE, and IsNull returns FALSE for the module's entry in the global-variable
		/// hash, meaning that entry is present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildInitGlobalVarsSub(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition is folded into the TRUE and FALSE atoms so the next line can branch on
			// its head. Because the && short-circuits, the hash is only read for projects that
			// pass the first test.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check=env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE&&env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.GetCurGlobalVars).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// The non-empty branch is a SeqKeyword sequence of two parts. The first is the log
			// entry LogAndGetEwi returns for LogmInitGlobalVariables. The second is a VbSubDecl
			// with a Segment holding PublicModifier, VoidKeyword, the name InitGlobalVarsSubName,
			// two empty segments, and a SeqKeyword body. crossAppend spreads the statements from
			// AddInitGlobalVarsCode as separate arguments to SeqKeyword instead of passing them as
			// one list.
			return check.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(LispSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals):env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmInitGlobalVariables).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PublicModifier).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentServerConstants.InitGlobalVarsSubName).crossCons(env.lookupVariable(LispSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.AddInitGlobalVarsCode).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		
		/// <summary>
		/// Continuation for the GenericInternalFunction created in the id-2 body: label 0 adjoins
		/// the frame at the head of arg and builds the assignment, using the globals stored in
		/// state[0]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __target=null;
			if(label==0)
			{
				// Writes the static InternalFunction.addjoinresult field, so every caller of it
				// shares this value and the environment it holds is replaced on each call.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				__target=BuildVarInitialization(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			}
			return __target;
		}
		
		/// <summary>
		/// Selects the body apply runs: 0 builds the init sub, 1 maps over the globals, 2 handles a
		/// single Epair, and 3 runs the check.
		/// </summary>
		public int closureid=0;
		public PredicateProcedure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid=cid;
		}
		
		/// <summary>
		/// Each body stores its match result in out__auxvar1 and its output in __target. The shared
		/// tail after the switch handles only results equal to the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __target=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable out__auxvar1=null;
			switch(closureid)
			{
				// When exp is not CallXOperator, the matched frame is used directly. When it is,
				// the result stays a stream and each frame is processed through flatmap and
				// call(0).
				case 2:out__auxvar1=MatchVarPairArgs(args,env,globals);
				if(out__auxvar1!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp!=LispSymbols.CallXOperator)
					{
						__target=BuildVarInitialization(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)out__auxvar1.getHead())),globals);
					}
					else
					{
						__target=out__auxvar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
					}
				}
				break;
				// Ids 0, 1 and 3 take no arguments. They adjoin an empty PairFrame so their
				// builders run in a fresh scope, and any non-empty args counts as a failed match.
				case 3:if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__target=CheckGlobalVars(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)out__auxvar1.getHead())),globals);
				}
				else
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 1:if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__target=MapGlobalVarInitializers(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)out__auxvar1.getHead())),globals);
				}
				else
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__target=BuildInitGlobalVarsSub(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)out__auxvar1.getHead())),globals);
				}
				else
				{
					out__auxvar1=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// After a failed match, CallXOperator receives the empty stream, and any other symbol
			// in exp is returned unchanged as the result. An exp that is neither raises
			// OutOfTheLanguageException carrying exp.
			if(out__auxvar1==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==LispSymbols.CallXOperator)
				{
					__target=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					__target=exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return __target;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to the given environment, so the copy runs
		/// the same body over different variable bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PredicateProcedure(this.closureid,env,null);
		}
	}
}

/*
 * Two closure classes each implement a few pattern-matching clauses for a Lisp-style evaluator,
 * and the clause that runs is chosen by the instance's closureid. A Match method checks the shape
 * of the argument list and binds its elements into a new frame, or returns the empty stream when
 * the shape is wrong. The paired Apply method adjoins that frame to the closure's environment,
 * builds an argument list from the bound values, and applies a procedure looked up by name. When
 * no clause matches, apply falls back on exp: for CallxOperator it returns the empty stream, for a
 * symbol it returns that symbol, and for anything else it throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	/// <summary>
	/// The closureid value picks the clause: 3 is interface member, 2 is shared file mapping, 1 is
	/// OleColor2 and 0 is OleColor1.
	/// </summary>
	[Serializable]
	public class TimeProcedure:ClosureAtom
	{
		/// <summary>
		/// Matches only a list of exactly three elements, binding ClassName, InterfaceName and
		/// MemberName in that order; for example (C I M) binds ClassName=C. Any other length
		/// returns the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchInterfaceMember(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			
			if(exp.Length()==3)
			{
				frame=frame.addBinding(new Binding(Symbols.ClassName,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.InterfaceName,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.MemberName,(Flowable)exp.car));
				exp=exp.cdr;
				return frame;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds the list (ClassName InterfaceName MemberName) with crossCons ending in
		/// Compound.nil and applies StandardSubOptionsForInterface to it, passing null as exp.
		/// </summary>
		public Flowable ApplySubOptionsForInterface(Environment env,Globals globals){
			return env.lookupVariable(Symbols.StandardSubOptionsForInterface).apply(env.lookupVariable(Symbols.ClassName).crossCons(env.lookupVariable(Symbols.InterfaceName).crossCons(env.lookupVariable(Symbols.MemberName).crossCons(Compound.nil))),null,globals);
		}
		/// <summary>
		/// Needs at least three elements: PrjName, FunName and MapId are bound from the first
		/// three, and whatever follows goes to BindMapParams. For example (P F 7 a b) leaves (a b)
		/// as the tail. An empty list at any of the three steps returns the empty stream.
		/// </summary>
		public Flowable MatchSharedFileMapping(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			bool flag=exp==Compound.nil;
			
			if(!flag)
			{
				frame=frame.addBinding(new Binding(Symbols.PrjName,(Flowable)exp.car));
				exp=exp.cdr;
			}else
			{
				return KStream.theEmptyStream;
			}
			flag=exp==Compound.nil;
			if(!flag)
			{
				frame=frame.addBinding(new Binding(Symbols.FunName,(Flowable)exp.car));
				exp=exp.cdr;
			}else
			{
				return KStream.theEmptyStream;
			}
			flag=exp==Compound.nil;
			if(!flag)
			{
				frame=frame.addBinding(new Binding(Symbols.MapId,(Flowable)exp.car));
				exp=exp.cdr;
			}else
			{
				return KStream.theEmptyStream;
			}
			
			
			return BindMapParams(exp,exp,frame,env,globals);
		}
		/// <summary>
		/// Binds MapParams to a SegmentAtom over the remaining list, which is Compound.nil when
		/// exactly three elements were given, and returns the extended frame.
		/// </summary>
		public Flowable BindMapParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			return cframe=cframe.addBinding(new Binding(Symbols.MapParams,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// MapParams is joined with crossAppend, while the fixed-position values use crossCons, so
		/// the captured tail forms the end of the argument list passed to SpecialSharedFileMapping.
		/// </summary>
		public Flowable ApplySharedFileMapping(Environment env,Globals globals){
			return env.lookupVariable(Symbols.SpecialSharedFileMapping).apply(env.lookupVariable(Symbols.PrjName).crossCons(env.lookupVariable(Symbols.FunName).crossCons(env.lookupVariable(Symbols.MapId).crossCons(env.lookupVariable(Symbols.MapParams).crossAppend(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Matches only a two-element list, binding OrigPropName then TargetPropName; any other
		/// length returns the empty stream.
		/// </summary>
		public Flowable MatchOleColor2(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			
			if(exp.Length()==2)
			{
				frame=frame.addBinding(new Binding(Symbols.OrigPropName,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.TargetPropName,(Flowable)exp.car));
				exp=exp.cdr;
				return frame;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies MappingOleColor2 to (OrigPropName TargetPropName).
		/// </summary>
		public Flowable ApplyOleColor2(Environment env,Globals globals){
			return env.lookupVariable(Symbols.MappingOleColor2).apply(env.lookupVariable(Symbols.OrigPropName).crossCons(env.lookupVariable(Symbols.TargetPropName).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Same as MatchSharedFileMapping but with two fixed elements: OrigPropName and
		/// TargetPropName, with the rest bound as Params through BindParams; fewer than two gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchOleColor1(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			bool flag=exp==Compound.nil;
			
			if(!flag)
			{
				frame=frame.addBinding(new Binding(Symbols.OrigPropName,(Flowable)exp.car));
				exp=exp.cdr;
			}else
			{
				return KStream.theEmptyStream;
			}
			flag=exp==Compound.nil;
			if(!flag)
			{
				frame=frame.addBinding(new Binding(Symbols.TargetPropName,(Flowable)exp.car));
				exp=exp.cdr;
			}else
			{
				return KStream.theEmptyStream;
			}
			
			
			return BindParams(exp,exp,frame,env,globals);
		}
		public Flowable BindParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
			return cframe=cframe.addBinding(new Binding(Symbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// CondForOverrideProp is not bound by MatchOleColor1, so its lookup passes the adjoined
		/// frame and resolves in the enclosing environment; it leads the argument list, followed by
		/// the two names and the Params tail.
		/// </summary>
		public Flowable ApplyOleColor1(Environment env,Globals globals){
			return env.lookupVariable(Symbols.MappingOleColor1).apply(env.lookupVariable(Symbols.CondForOverrideProp).crossCons(env.lookupVariable(Symbols.OrigPropName).crossCons(env.lookupVariable(Symbols.TargetPropName).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Entry point for GenericInternalFunction instances built in apply. Each frame from the
		/// flatmapped stream arrives as arg's head and is adjoined to this closure's env, and
		/// state[0] carries the Globals. Label 1 runs the shared file mapping and label 0 runs
		/// OleColor1, so the label numbering differs from closureid.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg){
			Flowable returnValue=null;
			switch(label){
				case 1:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					returnValue=ApplySharedFileMapping(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					returnValue=ApplyOleColor1(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return returnValue;
		}
		/// <summary>
		/// Selects the clause in apply; set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive Globals on each invocation.
		/// </summary>
		public TimeProcedure(int cid,Environment env,Globals globals):base(env){ closureid=cid;}
		/// <summary>
		/// Runs the Match for the chosen clause, then its Apply on the first frame's head; a
		/// closureid outside 0 to 3 leaves maframe null and returns null.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable returnValue=null;
			Flowable maframe=null;
			bool flag;
			switch(closureid){
				case 3:
					maframe=MatchInterfaceMember(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
						returnValue=ApplySubOptionsForInterface(env.adjoin((Frame)maframe.getHead()),globals);
				
					break;
				case 2:
					maframe=MatchSharedFileMapping(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
					{
						// With CallxOperator as exp, the whole match result is flatmapped through
						// GenericInternalFunction with label 1 instead of applying to one frame,
						// so call runs ApplySharedFileMapping for each frame.
						flag=exp==Symbols.CallxOperator;
						if(!flag)
							returnValue=ApplySharedFileMapping(env.adjoin((Frame)maframe.getHead()),globals);
						else
						{
							Flowable param1=maframe;
							TimeProcedure param2=this;
							int param3=1;
							object[] param4=new object[1];
							param4[0]=globals;
							returnValue=param1.flatmap(new GenericInternalFunction(param2,param3,param4));
						}
					}
					
					break;
				case 1:
					maframe=MatchOleColor2(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
						returnValue=ApplyOleColor2(env.adjoin((Frame)maframe.getHead()),globals);
				
					break;
				case 0:
					maframe=MatchOleColor1(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
					{
						// Same CallxOperator branch as the shared file mapping clause, but with
						// label 0, which routes call to ApplyOleColor1.
						flag=exp==Symbols.CallxOperator;
						if(!flag)
							returnValue=ApplyOleColor1(env.adjoin((Frame)maframe.getHead()),globals);
						else
						{
							Flowable param1=maframe;
							TimeProcedure param2=this;
							int param3=0;
							object[] param4=new object[1];
							param4[0]=globals;
							returnValue=param1.flatmap(new GenericInternalFunction(param2,param3,param4));
						}
					}
					
					break;
			}
			// Fallback when the match produced the empty stream: CallxOperator yields the empty
			// stream, a SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			flag=maframe!=KStream.theEmptyStream;
			if(!flag)
			{
				flag=exp!=Symbols.CallxOperator;
				if(!flag)
					returnValue=KStream.theEmptyStream;
				else{
					flag=!(exp is SymbolAtom);
					if(!flag)
						returnValue=exp;
					else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Produces a closure with the same clause bound to a different environment; the null
		/// globals is never read by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TimeProcedure(closureid,env,null);
		}	
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	/// <summary>
	/// Same dispatch scheme as TimeProcedure, with 3 as the no-argument OleColor clause, 2 as
	/// renames, 1 as function options and 0 as sub options; it has no CallxOperator flatmap path,
	/// so each successful match is applied directly.
	/// </summary>
	[Serializable]
	public class HashProcedure:ClosureAtom
	{
		public Flowable ApplyOleColor(Environment env,Globals globals){
			return env.lookupVariable(Symbols.MappingOleColor).apply(Compound.nil,null,globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list: () and (R X) both fail, while (R) binds Renames=R.
		/// </summary>
		public Flowable MatchRenames(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame=frame.addBinding(new Binding(Symbols.Renames,(Flowable)exp.car));
				return frame;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyFieldOptions(Environment env,Globals globals){
			return env.lookupVariable(Symbols.FieldOptionsForActivexModules).apply(env.lookupVariable(Symbols.Renames).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Matches exactly five elements, bound in order as Kind, Renames, Name, CurModule and
		/// AccessLevel.
		/// </summary>
		public Flowable MatchFunOptions(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			
			if(exp.Length()==5)
			{
				frame=frame.addBinding(new Binding(Symbols.Kind,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.Renames,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.Name,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.CurModule,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.AccessLevel,(Flowable)exp.car));
				exp=exp.cdr;
				return frame;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Compares Kind with Constants.EventKind through IsEqual. A FALSE head selects
		/// CondForOverrideMethod, otherwise CondForOverrideEvent, and Epair is applied to (that
		/// condition CurModule Name AccessLevel). StandardFunOptionsDynamicName then receives
		/// (Renames Name epair-result), so Name appears in both lists.
		/// </summary>
		public Flowable ApplyFunOptions(Environment env,Globals globals){
			return env.lookupVariable(Symbols.StandardFunOptionsDynamicName).apply(env.lookupVariable(Symbols.Renames).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Epair).apply((env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.Kind).crossCons(((Sexp)Constants.EventKind).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?env.lookupVariable(Symbols.CondForOverrideMethod):env.lookupVariable(Symbols.CondForOverrideEvent)).crossCons(env.lookupVariable(Symbols.CurModule).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.AccessLevel).crossCons(Compound.nil)))),null,globals).crossCons(Compound.nil))),null,globals);
		}
		/// <summary>
		/// Same five-element shape and binding order as MatchFunOptions.
		/// </summary>
		public Flowable MatchSubOptions(Compound exp,Environment env,Globals globals){
			Frame frame=PairFrame.nil;
			
			if(exp.Length()==5)
			{
				frame=frame.addBinding(new Binding(Symbols.Kind,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.Renames,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.Name,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.CurModule,(Flowable)exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(Symbols.AccessLevel,(Flowable)exp.car));
				exp=exp.cdr;
				return frame;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Identical to ApplyFunOptions except that the final procedure is
		/// StandardSubOptionsDynamicName.
		/// </summary>
		public Flowable ApplySubOptions(Environment env,Globals globals){
			return env.lookupVariable(Symbols.StandardSubOptionsDynamicName).apply(env.lookupVariable(Symbols.Renames).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Epair).apply((env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.Kind).crossCons(((Sexp)Constants.EventKind).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?env.lookupVariable(Symbols.CondForOverrideMethod):env.lookupVariable(Symbols.CondForOverrideEvent)).crossCons(env.lookupVariable(Symbols.CurModule).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.AccessLevel).crossCons(Compound.nil)))),null,globals).crossCons(Compound.nil))),null,globals);
		}
		public int closureid=0;
		public HashProcedure(int cid,Environment env,Globals globals):base(env){ closureid=cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable returnValue=null;
			Flowable maframe=null;
			bool flag;
			switch(closureid){
				// Clause 3 matches only an empty argument list and adjoins the empty
				// PairFrame.nil; any argument sets maframe to the empty stream, which sends
				// control to the fallback below.
				case 3:
					flag=args!=Compound.nil;
					if(!flag)
					{
						maframe=PairFrame.nil;
						returnValue=ApplyOleColor(env.adjoin((Frame)maframe.getHead()),globals);
					}
					else
						maframe=KStream.theEmptyStream;
					
					break;
				case 2:
					maframe=MatchRenames(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
						returnValue=ApplyFieldOptions(env.adjoin((Frame)maframe.getHead()),globals);
					break;
				case 1:
					maframe=MatchFunOptions(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
						returnValue=ApplyFunOptions(env.adjoin((Frame)maframe.getHead()),globals);
				
					break;
				case 0:
					maframe=MatchSubOptions(args,env,globals);
					flag=maframe==KStream.theEmptyStream;
					if(!flag)
						returnValue=ApplySubOptions(env.adjoin((Frame)maframe.getHead()),globals);
				
					break;
			}
			// Same fallback as in TimeProcedure: the empty stream for CallxOperator, the symbol
			// itself for a SymbolAtom, otherwise OutOfTheLanguageException.
			flag=maframe!=KStream.theEmptyStream;
			if(!flag)
			{
				flag=exp!=Symbols.CallxOperator;
				if(!flag)
					returnValue=KStream.theEmptyStream;
				else{
					flag=!(exp is SymbolAtom);
					if(!flag)
						returnValue=exp;
					else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Copies the clause choice onto a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){ return new HashProcedure(closureid,env,null);}
	
	}
}

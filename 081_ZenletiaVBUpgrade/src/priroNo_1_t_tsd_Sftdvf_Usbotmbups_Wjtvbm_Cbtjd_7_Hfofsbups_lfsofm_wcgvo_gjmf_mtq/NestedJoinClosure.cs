/*
 * Turns a call's argument list into a nested evaluator call aimed at one runtime input or output
 * function. apply chooses a branch by closureid. Ids 0 to 3 bind the first argument as the handle
 * and the rest as an item segment. Id 4 accepts exactly one argument. Each binder returns a Frame
 * or the empty stream. The frame is adjoined to the closure's environment, and the matching Build
 * or Join method reads the bindings back through lookupVariable. For the call-X keyword, the
 * binder result is flatmapped through a GenericInternalFunction whose label leads back into call,
 * which repeats the adjoin-and-build step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by the id it is built with. getcopy keeps that id when
	/// the closure is rebound to another environment.
	/// </summary>
	[Serializable()]
	public class NestedJoinClosure:ClosureAtom
	{
		/// <summary>
		/// Chooses the apply branch: 0, 1, 2, 3 or 4. call handles labels 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; methods that need it receive it again on each call.
		/// </summary>
		public NestedJoinClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The binder result is compared by reference with KStream.theEmptyStream to decide whether
		/// the arguments matched. exp is compared by reference with
		/// PrintSymbols.CallXOperatorKeyword. When they are the same object, ids 0 to 3 flatmap the
		/// whole binder result instead of using only its head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals  globals)
		{
			Flowable result = null;
			Flowable evalexp = null;
			bool covPassed = false;
			switch (closureid)
			{
				case 4: 
					evalexp = BindSingleElement(args, env, globals); 
					covPassed = (object) evalexp != (object) KStream.theEmptyStream; 
					if (covPassed)
					{
						result = BuildResultPlan(env.adjoin((Frame) evalexp.getHead ()), globals);
					}
					break;
				case 3: 
					evalexp = BindFirstElement(args, env, globals); 
					covPassed = (object) evalexp != (object) KStream.theEmptyStream; 
					if (covPassed)
					{
						// A plain expression builds the plan at once from the head frame. The
						// call-X keyword defers the build to call with label 3 through flatmap.
						covPassed = (object)exp != (object)   PrintSymbols.CallXOperatorKeyword; 
						if (covPassed)
						{
							result = JoinWithCrossProduct(env.adjoin((Frame) evalexp.getHead ()), globals);
						}
						else
						{
							result = evalexp.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 2: 
					evalexp = BindHeadElement(args, env, globals); 
					covPassed = (object) evalexp != (object) KStream.theEmptyStream; 
					if (covPassed)
					{
						covPassed = (object)exp != (object)   PrintSymbols.CallXOperatorKeyword; 
						if (covPassed)
						{
							result = BuildPairingPlan(env.adjoin((Frame) evalexp.getHead ()), globals);
						}
						else
						{
							result = evalexp.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
				case 1: 
					evalexp = BindSecondHeadElement(args, env, globals); 
					covPassed = (object) evalexp != (object) KStream.theEmptyStream; 
					if (covPassed)
					{
						covPassed = (object)exp != (object)   PrintSymbols.CallXOperatorKeyword; 
						if (covPassed)
						{
							result = BuildSecondPairingPlan(env.adjoin((Frame) evalexp.getHead ()), globals);
						}
						else
						{
							result = evalexp.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0: 
					evalexp = BindThirdHeadElement(args, env, globals); 
					covPassed = (object) evalexp != (object) KStream.theEmptyStream; 
					if (covPassed)
					{
						covPassed = (object)exp != (object)   PrintSymbols.CallXOperatorKeyword; 
						if (covPassed)
						{
							result = BuildThirdPairingPlan(env.adjoin((Frame) evalexp.getHead ()), globals);
						}
						else
						{
							result = evalexp.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			// A failed match falls through to here. Under the call-X keyword it yields the empty
			// stream. A symbol expression is returned unchanged. Anything else raises
			// OutOfTheLanguageException carrying exp.
			covPassed = (object) evalexp != (object) KStream.theEmptyStream;
			if (!covPassed)
			{
				covPassed = (object)exp == (object)   PrintSymbols.CallXOperatorKeyword;
				if (covPassed)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					covPassed = (object)exp is SymbolAtom;
					if (covPassed)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Binds the first argument to HandleKeyword and passes the rest of the list on. For args
		/// (h a b): Handle=h, and the segment covers (a b). An empty list yields the empty stream,
		/// so at least one argument is required.
		/// </summary>
		public Flowable BindSecondHeadElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ;
			bool covpassed = false;
			covpassed = (object)exp == Compound.nil  ;
			if (!covpassed)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword ,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ItemsKeyword to a SegmentAtom over the remaining list, ending at nil. A
		/// single-argument call therefore binds a segment over nil. The frame itself is returned as
		/// the Flowable result.
		/// </summary>
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword ,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Builds CallMarker applied to two parts: IdMarker over the namespace-cut of the cached
		/// (FALSE PrintFunction) compound, and ParamMarker over the converted handle plus the
		/// converted ProcessPrintExps result of the items. The compound is created once and cached
		/// in VbSymbolTable.PendingCompound09.
		/// </summary>
		public Flowable BuildSecondPairingPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.CallMarker) .apply(
				env.lookupVariable(PrintSymbols.IdMarker) .apply(
					env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword) .apply(VbSymbolTable.PendingCompound09!=null?VbSymbolTable.PendingCompound09:(VbSymbolTable.PendingCompound09=new Compound(Globals.FALSE , new Compound(VbSymbolTable.PrintFunction , Compound.nil)   )), null, globals) .crossCons(Compound.nil)
					,null,globals) .crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker) .apply(
						env.lookupVariable(PrintSymbols.ResConverter) .apply(env.lookupVariable(PrintSymbols.HandleKeyword) .crossCons(Compound.nil) ,null,globals) .crossCons(
							env.lookupVariable(PrintSymbols.ResConverter) .apply(
								env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword) .apply(env.lookupVariable(PrintSymbols.ItemsKeyword) .crossAppend(Compound.nil) ,null,globals) .crossCons(Compound.nil)
								,null,globals) .crossAppend(Compound.nil))
						,null,globals) .crossCons(Compound.nil))
				,null,globals);
		}
		/// <summary>
		/// Same binding rule as BindSecondHeadElement: the handle comes first and the remaining
		/// arguments form the item segment. An empty list yields the empty stream.
		/// </summary>
		public Flowable BindThirdHeadElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ;
			bool covpassed = false;
			covpassed = (object)exp == Compound.nil  ;
			if (!covpassed)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword ,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindThirdSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword ,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same shape as BuildSecondPairingPlan, except that the cached compound names
		/// WriteLineFunction and is kept in PendingCompound10.
		/// </summary>
		public Flowable BuildThirdPairingPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.CallMarker) .apply(
				env.lookupVariable(PrintSymbols.IdMarker) .apply(
					env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword) .apply(VbSymbolTable.PendingCompound10!=null?VbSymbolTable.PendingCompound10:(VbSymbolTable.PendingCompound10=new Compound(Globals.FALSE , new Compound(VbSymbolTable.WriteLineFunction , Compound.nil)   )), null, globals) .crossCons(Compound.nil)
					,null,globals) .crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker) .apply(
						env.lookupVariable(PrintSymbols.ResConverter) .apply(env.lookupVariable(PrintSymbols.HandleKeyword) .crossCons(Compound.nil) ,null,globals) .crossCons(
							env.lookupVariable(PrintSymbols.ResConverter) .apply(
								env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword) .apply(env.lookupVariable(PrintSymbols.ItemsKeyword) .crossAppend(Compound.nil) ,null,globals) .crossCons(Compound.nil)
								,null,globals) .crossAppend(Compound.nil))
						,null,globals) .crossCons(Compound.nil))
				,null,globals);
		}
		/// <summary>
		/// Applies MapSegmentKeyword to a new id-4 closure over the current environment and the
		/// bound items, then passes that result to SeqMarker. Each item is thereby checked by the
		/// single-element branch.
		/// </summary>
		public Flowable JoinWithCrossProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.SeqMarker) .apply(
				env.lookupVariable(PrintSymbols.MapSegmentKeyword) .apply(new NestedJoinClosure(4,env, globals).crossCons(env.lookupVariable(PrintSymbols.ItemsKeyword) .crossCons(Compound.nil)) ,null,globals) .crossAppend(Compound.nil)
				,null,globals);
		}
		/// <summary>
		/// Matches only a one-element list. For (a), X is bound to a. For () or (a b), the empty
		/// stream is returned. The nil test comes first, so exp.cdr is never read on an empty list.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ;
			bool covpassed = false;
			covpassed = (
(object)exp == Compound.nil  ) || ((object) exp.cdr !=  Compound.nil);
			if (!covpassed)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.XKeyword ,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like the other plans but uses InputFunction, cached in PendingCompound07. The converted
		/// X value is consed as one parameter instead of going through ProcessPrintExpsKeyword.
		/// </summary>
		public Flowable BuildResultPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.CallMarker) .apply(
				env.lookupVariable(PrintSymbols.IdMarker) .apply(
					env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword) .apply(VbSymbolTable.PendingCompound07!=null?VbSymbolTable.PendingCompound07:(VbSymbolTable.PendingCompound07=new Compound(Globals.FALSE , new Compound(VbSymbolTable.InputFunction , Compound.nil)   )), null, globals) .crossCons(Compound.nil)
					,null,globals) .crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker) .apply(
						env.lookupVariable(PrintSymbols.ResConverter) .apply(env.lookupVariable(PrintSymbols.HandleKeyword) .crossCons(Compound.nil) ,null,globals) .crossCons(
							env.lookupVariable(PrintSymbols.ResConverter) .apply(env.lookupVariable(PrintSymbols.XKeyword) .crossCons(Compound.nil) ,null,globals) .crossCons(Compound.nil))
						,null,globals) .crossCons(Compound.nil))
				,null,globals);
		}
		/// <summary>
		/// Requires at least one argument. The first becomes the handle, and BindFirstSegment wraps
		/// the rest as the items.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ;
			bool covpassed = false;
			covpassed = (object)exp == Compound.nil  ;
			if (!covpassed)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword ,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindFirstSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ItemsKeyword to a SegmentAtom over whatever follows the handle.
		/// </summary>
		public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword ,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Requires at least one argument. The first becomes the handle, and BindTailSegment wraps
		/// the rest as the items.
		/// </summary>
		public Flowable BindHeadElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ;
			bool covpassed = false;
			covpassed = (object)exp == Compound.nil  ;
			if (!covpassed)
			{
				cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword ,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ItemsKeyword to a SegmentAtom over the arguments after the handle.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword ,(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same shape as BuildSecondPairingPlan, but the cached compound names PrintLineFunction
		/// and is kept in PendingCompound08.
		/// </summary>
		public Flowable BuildPairingPlan(Environment env, Globals globals)
		{
			return env.lookupVariable(PrintSymbols.CallMarker) .apply(
				env.lookupVariable(PrintSymbols.IdMarker) .apply(
					env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword) .apply(VbSymbolTable.PendingCompound08!=null?VbSymbolTable.PendingCompound08:(VbSymbolTable.PendingCompound08=new Compound(Globals.FALSE , new Compound(VbSymbolTable.PrintLineFunction , Compound.nil)   )), null, globals) .crossCons(Compound.nil)
					,null,globals) .crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker) .apply(
						env.lookupVariable(PrintSymbols.ResConverter) .apply(env.lookupVariable(PrintSymbols.HandleKeyword) .crossCons(Compound.nil) ,null,globals) .crossCons(
							env.lookupVariable(PrintSymbols.ResConverter) .apply(
								env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword) .apply(env.lookupVariable(PrintSymbols.ItemsKeyword) .crossAppend(Compound.nil) ,null,globals) .crossCons(Compound.nil)
								,null,globals) .crossAppend(Compound.nil))
						,null,globals) .crossCons(Compound.nil))
				,null,globals);
		}
		/// <summary>
		/// Callback reached through GenericInternalFunction during flatmap. label is the id passed
		/// in apply, and state[0] is the Globals captured there. Each label adjoins the arg head
		/// frame and runs the same builder that apply would use. The adjoined environment is stored
		/// in the static InternalFunction.addjoinresult, which each call overwrites.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead ());
					result = JoinWithCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead ());
					result = BuildPairingPlan(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead ());
					result = BuildSecondPairingPlan(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead ());
					result = BuildThirdPairingPlan(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// The constructor ignores globals, so passing null loses nothing. The copy keeps closureid
		/// but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new NestedJoinClosure(closureid, env, null);
		}
	}
}

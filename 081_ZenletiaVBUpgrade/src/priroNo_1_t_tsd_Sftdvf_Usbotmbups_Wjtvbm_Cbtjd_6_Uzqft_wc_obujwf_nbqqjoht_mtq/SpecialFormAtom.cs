/*
 * Implements a set of interpreter closures that drive the generation of native-declaration
 * classes, with one behaviour per closureid. apply matches the argument list against a fixed shape
 * and binds the pieces in a new frame adjoined to the captured environment. It then runs the
 * matching body. Bodies create further SpecialFormAtom instances with other ids and pass them to
 * environment functions such as segment mapping and try/catch: ids 0, 1 and 2 form a guarded run,
 * id 3 processes whole class lists, and ids 4 to 7 act on one class each. All state passes through
 * environment variables, so each body depends on variables that earlier steps define or set, and
 * deferred conditions come back through call by label.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{	/// <summary>
/// These are InternalFunctions translated from procedures internal to a program.
/// </summary>
[Serializable()]
public class SpecialFormAtom:ClosureAtom
{
	/// <summary>
	/// Selects which match/run pair apply uses; apply has cases for ids 0 through 7 only. getcopy
	/// carries the id over to copies, and the bodies create new atoms with ids 1, 2 and 4 to 7.
	/// </summary>
	public int closureid=0;
	
	/// <summary>
	/// The globals argument is not stored: only the environment goes to the base closure and the id
	/// is kept, which is why getcopy can pass null for it.
	/// </summary>
	public SpecialFormAtom(int cid,Environment env,Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid=cid;
	}
	
	
	/// <summary>
	/// Each case calls its matcher, which returns a Frame of bindings, or KStream.theEmptyStream
	/// when the arguments have the wrong shape. On a match the frame is adjoined to the captured
	/// env, so the body sees the arguments as variables. For example, id 7 called with (c) binds
	/// SafeClassAtom to c, while () or (a b) leaves its body unrun.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable result=null;
		Flowable next=null;
		switch(closureid)
		{
			case 7:
			{
				next=MatchSingleOperand(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunSingleOperand(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 6:
			{
				next=MatchSingleOperandAlt(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunSingleOperandAlt(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 5:
			{
				next=MatchUnaryOperand(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunUnaryOperand(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 4:
			{
				next=MatchUnaryOperandAlt(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunUnaryOperandAlt(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 2:
			{
				next=MatchTwoPartForm(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunTwoPartForm(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 1:
			{
				// Id 1 takes no arguments: only an empty list matches, and the body then runs in
				// env adjoined with an empty frame.
				if (args==Compound.nil)
				{
					next=Kablok.Runtime.evaluator.environments.PairFrame.nil; 
					result=RunBody(env.adjoin((Frame)next.getHead()),globals); 
				}
				else
				{
					next=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				}
				
				break;
			}
			
			case 3:
			{
				next=MatchThreePartForm(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunThreePartForm(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
			
			case 0:
			{
				next=MatchAssignmentForm(args,env,globals);
				if (next!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result=RunAssignmentForm(env.adjoin((Frame)next.getHead()),globals); 
				}
				
				break;
			}
		}
		
		// Reached only on a mismatch. When the caller's exp is CallXOperatorAtom, the empty stream
		// is returned as a failed match. Otherwise a symbol exp is returned as itself, and any
		// other exp raises OutOfTheLanguageException.
		if (next==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if (exp==Symbols.CallXOperatorAtom)
			{
				result=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			}
			else
			{
				if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result=exp; 
				}
				else
				{
					throw(new OutOfTheLanguageException(exp)); 
				}
				
			}
			
		}
		
		return result;
		
	}
	
	
	/// <summary>
	/// Requires exactly three arguments, bound in order to TempPathAtom, UnsafeClassesAtom and
	/// SafeClassesAtom; any other length yields the empty stream.
	/// </summary>
	public Flowable MatchThreePartForm(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp.Length()==3)
		{
			cframe=cframe.addBinding(new Binding(Symbols.TempPathAtom,exp.car)); 
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Binding(Symbols.UnsafeClassesAtom,exp.car)); 
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Binding(Symbols.SafeClassesAtom,exp.car)); 
			exp=exp.cdr; 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Order matters here. Both class lists are first replaced by the results of mapping ids 4 and
	/// 5, which sort each class's members. ImportsAtom is then defined and deduplicated before ids
	/// 6 and 7 are mapped, because those bodies read ImportsAtom and the sorted classes from this
	/// environment. Unsafe classes are written before safe ones, and only the safe mapping's result
	/// is returned.
	/// </summary>
	public Flowable RunThreePartForm(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		env.setVariable(Symbols.SafeClassesAtom,env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormAtom(4,env,globals).crossCons(env.lookupVariable(Symbols.SafeClassesAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions(); 
		env.setVariable(Symbols.UnsafeClassesAtom,env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormAtom(5,env,globals).crossCons(env.lookupVariable(Symbols.UnsafeClassesAtom).crossCons(Compound.nil)),null,globals)).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.ImportsAtom,ResolveDefinitions(env,globals))).forceAllSolutions(); 
		env.setVariable(Symbols.ImportsAtom,env.lookupVariable(Symbols.SegmentUniqueAtom).apply(env.lookupVariable(Symbols.ImportsAtom).crossCons(Compound.nil),null,globals)).forceAllSolutions(); 
		// Registers the current native imports with the global interfaces before any class file is
		// saved.
		env.lookupVariable(Symbols.GlobalInterfacesAddImportsAtom).apply(env.lookupVariable(Symbols.CurrentNativeImportsAtom).crossCons(Compound.nil),null,globals).forceAllSolutions(); 
		env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormAtom(6,env,globals).crossCons(env.lookupVariable(Symbols.UnsafeClassesAtom).crossCons(Compound.nil)),null,globals).forceAllSolutions(); 
		return env.lookupVariable(Symbols.MapSegmentAtom).apply(new SpecialFormAtom(7,env,globals).crossCons(env.lookupVariable(Symbols.SafeClassesAtom).crossCons(Compound.nil)),null,globals);
	}
	
	
	/// <summary>
	/// Exactly one argument: the test holds when the list is non-empty and its cdr is nil. So (c)
	/// binds SafeClassAtom to c, while () and (a b) give the empty stream.
	/// </summary>
	public Flowable MatchSingleOperand(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((exp==Compound.nil||exp.cdr!=Compound.nil)==false)
		{
			cframe=cframe.addBinding(new Binding(Symbols.SafeClassAtom,exp.car)); 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Produces and saves the file for one safe class. It takes the class's native name and builds
	/// its unit from ImportsAtom with the flag TRUE. Unless GenerateCsharpAtom's head is FALSE, it
	/// replaces the unit with its evaluation in the VB7-to-C# transformation environment. The file
	/// path is TempPathAtom with SafeMethodsPathAtom appended. ImportsAtom and TempPathAtom must
	/// already be visible, as RunThreePartForm arranges. The method always returns nil.
	/// </summary>
	public Flowable RunSingleOperand(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.SafeClassNameAtom,env.lookupVariable(Symbols.GetNativeClassNameAtom).apply(env.lookupVariable(Symbols.SafeClassAtom).crossCons(Compound.nil),null,globals))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.SafeResultAtom,env.lookupVariable(Symbols.GetNativeUnitAtom).apply(env.lookupVariable(Symbols.ImportsAtom).crossCons(env.lookupVariable(Symbols.SafeClassAtom).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Compound.nil))),null,globals))).forceAllSolutions(); 
		(env.lookupVariable(Symbols.GenerateCsharpAtom).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(Symbols.SafeResultAtom,env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.SafeResultAtom).crossCons(env.lookupVariable(Symbols.Vb7ToCsharpTransformationEnvironmentAtom).crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
		env.lookupVariable(Symbols.SaveExtraFileAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TempPathAtom).crossCons(NativeDeclarationAtoms.SafeMethodsPathAtom.crossCons(Compound.nil)),null,globals).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(Symbols.SafeClassNameAtom).crossCons(env.lookupVariable(Symbols.SafeResultAtom).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Compound.nil))))),null,globals).forceAllSolutions(); 
		return Compound.nil;
	}
	
	
	/// <summary>
	/// Mirror of RunSingleOperand for one unsafe class: the same steps with the Unsafe variables,
	/// FALSE instead of TRUE as GetNativeUnitAtom's flag, and UnsafeMethodsPathAtom as the path
	/// suffix.
	/// </summary>
	public Flowable RunSingleOperandAlt(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.UnsafeClassNameAtom,env.lookupVariable(Symbols.GetNativeClassNameAtom).apply(env.lookupVariable(Symbols.UnsafeClassAtom).crossCons(Compound.nil),null,globals))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.UnsafeResultAtom,env.lookupVariable(Symbols.GetNativeUnitAtom).apply(env.lookupVariable(Symbols.ImportsAtom).crossCons(env.lookupVariable(Symbols.UnsafeClassAtom).crossCons(Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Compound.nil))),null,globals))).forceAllSolutions(); 
		(env.lookupVariable(Symbols.GenerateCsharpAtom).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(Symbols.UnsafeResultAtom,env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.UnsafeResultAtom).crossCons(env.lookupVariable(Symbols.Vb7ToCsharpTransformationEnvironmentAtom).crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
		env.lookupVariable(Symbols.SaveExtraFileAtom).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TempPathAtom).crossCons(NativeDeclarationAtoms.UnsafeMethodsPathAtom.crossCons(Compound.nil)),null,globals).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(Symbols.UnsafeClassNameAtom).crossCons(env.lookupVariable(Symbols.UnsafeResultAtom).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Compound.nil))))),null,globals).forceAllSolutions(); 
		return Compound.nil;
	}
	
	
	/// <summary>
	/// Computes the import list by applying GenWfcImportsAtom to a cached one-element list holding
	/// nil. If the head of the result passes the PercentImportsAtom functor check, its arguments
	/// become the segment ImpsAtom, which is united with CurrentNativeImportsAtom. Otherwise
	/// CurrentNativeImportsAtom alone is returned.
	/// </summary>
	public Flowable ResolveDefinitions(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable fallback_thunk=null;
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The argument list is built once and kept in a static slot shared by all instances; later
		// calls reuse it.
		if (NativeDeclarationAtoms.CompoundSlot28==null)
		{
			NativeDeclarationAtoms.CompoundSlot28=new Compound(Compound.nil,Compound.nil); 
		}
		
		Sexp wres=(env.lookupVariable(Symbols.GenWfcImportsAtom).apply(NativeDeclarationAtoms.CompoundSlot28,null,globals)).getHead();
		fallback_thunk=MatchFunctorForm(wres,cframe,env,globals); 
		if (fallback_thunk!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			cframe=(Frame)fallback_thunk.getHead(); 
			env=env.adjoin(cframe); 
			return env.lookupVariable(Symbols.SegmentUnionAtom).apply(env.lookupVariable(Symbols.ImpsAtom).crossCons(env.lookupVariable(Symbols.CurrentNativeImportsAtom).crossCons(Compound.nil)),null,globals);
		}
		else
		{
			// No match: nothing is bound, and the current native imports are returned unchanged.
			fallback_thunk=Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			cframe=(Frame)fallback_thunk.getHead(); 
			env=env.adjoin(cframe); 
			return env.lookupVariable(Symbols.CurrentNativeImportsAtom);
		}
		
	}
	
	
	/// <summary>
	/// When the functor check returns non-null, the returned expression is cast to Compound and its
	/// cdr is handed on for binding. A null check result means no match and gives the empty stream.
	/// </summary>
	public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentImportsAtom))!=null)
		{
			return BindSegmentForm(((Compound)exp).cdr,cframe,env,globals); 
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	public Flowable BindSegmentForm(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return AddSegmentBinding(exp,exp,cframe,env,globals);
	}
	
	
	/// <summary>
	/// Wraps the list exp in a SegmentAtom, with nil as its second part, and binds it to ImpsAtom
	/// in the given frame.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return ((cframe.addBinding(new Binding(Symbols.ImpsAtom,new SegmentAtom(exp,Compound.nil)))));
	}
	
	
	/// <summary>
	/// Body of id 1, the guarded part of RunAssignmentForm's try/catch; it delegates to
	/// ExecuteBody.
	/// </summary>
	public Flowable RunBody(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return ExecuteBody(env,globals);
	}
	
	
	/// <summary>
	/// Sets up the two declaration file paths and two empty equality hash tables. It then defines
	/// IsNotEmptyAtom as TRUE when either UnsafeNativeDeclsStarAtom or SafeNativeDeclsStarAtom
	/// converts to a non-empty segment, and FALSE otherwise. With nothing declared it returns TRUE.
	/// With declarations it returns nil when the autogenerate P/Invoke feature is on, and goes on
	/// to RunRemainingForms only when that feature is off.
	/// </summary>
	public Flowable ExecuteBody(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.UnsafeNativeDeclPathAtom,env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TempPathAtom).crossCons(NativeDeclarationAtoms.UnsafeMethodsPathAtom.crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.SafeNativeDeclPathAtom,env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.TempPathAtom).crossCons(NativeDeclarationAtoms.SafeMethodsPathAtom.crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.TmpUnsafeNativeDeclsAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(Compound.nil,null,globals))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.TmpSafeNativeDeclsAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(Compound.nil,null,globals))).forceAllSolutions(); 
		Environment distinguishedEnvironment=env; 
		SymbolAtom undecVar=Symbols.IsNotEmptyAtom; 
		// InvExp negates EmptySegmentAtom: it is TRUE when the unsafe declarations are non-empty.
		Flowable InvExp=(env.lookupVariable(Symbols.EmptySegmentAtom).apply(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclsStarAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:Kablok.Runtime.evaluator.Globals.FALSE; 
		((Sexp)distinguishedEnvironment.defineVariable(undecVar,InvExp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env,globals})))).forceAllSolutions();
		// The conditional operator groups to the right, so this reads: IsNotEmpty FALSE ? TRUE :
		// (feature off ? RunRemainingForms : nil).
		return ((env.lookupVariable(Symbols.IsNotEmptyAtom).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:MUtils.the_sexecuting(Symbols.IsFeatureOnAtom,env.lookupVariable(Symbols.SwitchableFeatureManagerAtom)).apply(env.lookupVariable(Symbols.SwFeatureAutogeneratePinvokeAtom).crossCons(Compound.nil),null,globals).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?RunRemainingForms(env,globals):Compound.nil));
	}
	
	
	/// <summary>
	/// Adds a project reference with IntOneAtom, then loads existing declarations and generates the
	/// classes. ProcessBindingList must run first, because ContinueLoop reads the temporary tables
	/// that it may replace.
	/// </summary>
	public Flowable RunRemainingForms(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(Symbols.QualaraProjectInfoSetAddRefAtom).apply(env.lookupVariable(Symbols.GetProjectAtom).apply(Compound.nil,null,globals).crossCons(NativeDeclarationAtoms.IntOneAtom.crossCons(Compound.nil)),null,globals).forceAllSolutions(); 
		ProcessBindingList(env,globals).forceAllSolutions(); 
		return ContinueLoop(env,globals);
	}
	
	
	/// <summary>
	/// Passes the two temporary declaration tables to GenerateNativeDeclsClassesAtom. If the head
	/// of the result is an EpairAtom form with two parts, they are bound as UnsafeClassesAtom and
	/// SafeClassesAtom and saved under TempPathAtom by SaveNativeClassesAtom, whose result is
	/// returned. Any other result saves nothing and returns nil.
	/// </summary>
	public Flowable ContinueLoop(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable fallback_thunk=null;
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		Sexp wres=(env.lookupVariable(Symbols.GenerateNativeDeclsClassesAtom).apply(env.lookupVariable(Symbols.TmpUnsafeNativeDeclsAtom).crossCons(env.lookupVariable(Symbols.TmpSafeNativeDeclsAtom).crossCons(Compound.nil)),null,globals)).getHead();
		fallback_thunk=MatchLoopForm(wres,cframe,env,globals); 
		if (fallback_thunk!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			cframe=(Frame)fallback_thunk.getHead(); 
			env=env.adjoin(cframe); 
			return env.lookupVariable(Symbols.SaveNativeClassesAtom).apply(env.lookupVariable(Symbols.TempPathAtom).crossCons(env.lookupVariable(Symbols.UnsafeClassesAtom).crossCons(env.lookupVariable(Symbols.SafeClassesAtom).crossCons(Compound.nil))),null,globals);
		}
		else
		{
			return Compound.nil;
		}
		
	}
	
	
	/// <summary>
	/// Same functor check as MatchBindingPairForm, but BindLoopVariables binds the arguments as
	/// class lists.
	/// </summary>
	public Flowable MatchLoopForm(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))!=null)
		{
			return BindLoopVariables(((Compound)exp).cdr,cframe,env,globals); 
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Exactly two arguments, bound in order to UnsafeClassesAtom then SafeClassesAtom. Any other
	/// count yields the empty stream, which ContinueLoop treats as no match.
	/// </summary>
	public Flowable BindLoopVariables(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(Symbols.UnsafeClassesAtom,exp.car)); 
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Binding(Symbols.SafeClassesAtom,exp.car)); 
			exp=exp.cdr; 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Reads back declarations through ExtractCurrentNativeDeclsAtom from the unsafe and safe paths
	/// that ExecuteBody defined. An EpairAtom result with two parts replaces the temporary tables
	/// via AssignLoopState. Otherwise nil is returned and the tables stay as they were.
	/// </summary>
	public Flowable ProcessBindingList(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable fallback_thunk=null;
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		Sexp wres=(env.lookupVariable(Symbols.ExtractCurrentNativeDeclsAtom).apply(env.lookupVariable(Symbols.UnsafeNativeDeclPathAtom).crossCons(env.lookupVariable(Symbols.SafeNativeDeclPathAtom).crossCons(Compound.nil)),null,globals)).getHead();
		fallback_thunk=MatchBindingPairForm(wres,cframe,env,globals); 
		if (fallback_thunk!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			cframe=(Frame)fallback_thunk.getHead(); 
			env=env.adjoin(cframe); 
			return AssignLoopState(env,globals);
		}
		else
		{
			return Compound.nil;
		}
		
	}
	
	
	/// <summary>
	/// Sets the two temporary table variables that ExecuteBody defined, using the values
	/// BindTwoValues bound; ContinueLoop reads them afterwards. The unsafe assignment is forced
	/// first, and the safe one's result is returned.
	/// </summary>
	public Flowable AssignLoopState(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		env.setVariable(Symbols.TmpUnsafeNativeDeclsAtom,env.lookupVariable(Symbols.UnsafeDeclsAtom)).forceAllSolutions(); 
		return env.setVariable(Symbols.TmpSafeNativeDeclsAtom,env.lookupVariable(Symbols.SafeDeclsAtom));
	}
	
	
	/// <summary>
	/// Applies the EpairAtom functor check to exp and hands the cdr of a matching form to
	/// BindTwoValues; a null check result gives the empty stream.
	/// </summary>
	public Flowable MatchBindingPairForm(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))!=null)
		{
			return BindTwoValues(((Compound)exp).cdr,cframe,env,globals); 
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Exactly two arguments, bound as UnsafeDeclsAtom and SafeDeclsAtom in that order; any other
	/// count yields the empty stream.
	/// </summary>
	public Flowable BindTwoValues(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(Symbols.UnsafeDeclsAtom,exp.car)); 
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Binding(Symbols.SafeDeclsAtom,exp.car)); 
			exp=exp.cdr; 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Handler body (id 2) of the try/catch in RunAssignmentForm. It logs, at VbLogLevelErrorAtom,
	/// StringAppendAtom applied to a cached one-element list holding GenerateErrorMessageAtom.
	/// </summary>
	public Flowable RunTwoPartForm(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		// Built once and kept in a static slot shared by all instances, like CompoundSlot28.
		if (NativeDeclarationAtoms.CompoundSlot29==null)
		{
			NativeDeclarationAtoms.CompoundSlot29=new Compound(NativeDeclarationAtoms.GenerateErrorMessageAtom,Compound.nil); 
		}
		
		return ((env.lookupVariable(Symbols.LogMessageAtom)).apply(env.lookupVariable(Symbols.StringAppendAtom).apply(NativeDeclarationAtoms.CompoundSlot29,null,globals).crossCons(env.lookupVariable(Symbols.VbLogLevelErrorAtom).crossCons(Compound.nil)),null,globals));
	}
	
	
	/// <summary>
	/// Two arguments, bound in order as ExceptionMessageAtom and StacktraceAtom; any other count
	/// yields the empty stream.
	/// </summary>
	public Flowable MatchTwoPartForm(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(Symbols.ExceptionMessageAtom,exp.car)); 
			exp=exp.cdr; 
			cframe=cframe.addBinding(new Binding(Symbols.StacktraceAtom,exp.car)); 
			exp=exp.cdr; 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// One argument, bound to TempPathAtom, using the same one-element test as MatchSingleOperand.
	/// </summary>
	public Flowable MatchAssignmentForm(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((exp==Compound.nil||exp.cdr!=Compound.nil)==false)
		{
			cframe=cframe.addBinding(new Binding(Symbols.TempPathAtom,exp.car)); 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Saves CurrentModuleNameAtom and CurrentClassDefinitionAtom in temporaries, then points them
	/// at the native declarations label and a fresh equality hash table. It runs id 1 under
	/// TryCatchAtom with id 2 as the handler, then restores both and returns the result. The
	/// restore must come after the try/catch, so later code sees the module and class that were
	/// current before this form ran.
	/// </summary>
	public Flowable RunAssignmentForm(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.TempModuleAtom,env.lookupVariable(Symbols.CurrentModuleNameAtom))).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.TempClassDefinitionAtom,env.lookupVariable(Symbols.CurrentClassDefinitionAtom))).forceAllSolutions(); 
		env.setVariable(Symbols.CurrentModuleNameAtom,NativeDeclarationAtoms.NativeDeclarationsLabelAtom).forceAllSolutions(); 
		env.setVariable(Symbols.CurrentClassDefinitionAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(Compound.nil,null,globals)).forceAllSolutions(); 
		((Sexp)env.defineVariable(Symbols.ResultAtom,env.lookupVariable(Symbols.TryCatchAtom).apply(new SpecialFormAtom(1,env,globals).crossCons(new SpecialFormAtom(2,env,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions(); 
		env.setVariable(Symbols.CurrentModuleNameAtom,env.lookupVariable(Symbols.TempModuleAtom)).forceAllSolutions(); 
		env.setVariable(Symbols.CurrentClassDefinitionAtom,env.lookupVariable(Symbols.TempClassDefinitionAtom)).forceAllSolutions(); 
		return env.lookupVariable(Symbols.ResultAtom);
	}
	
	
	/// <summary>
	/// Sorts the P/Invoke members of the single class that MatchUnaryOperand bound;
	/// RunThreePartForm maps id 5 over the unsafe classes.
	/// </summary>
	public Flowable RunUnaryOperand(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return ((env.lookupVariable(Symbols.SortPinvokeMembersInClassAtom)).apply(env.lookupVariable(Symbols.ClassAtom).crossCons(Compound.nil),null,globals));
	}
	
	
	/// <summary>
	/// One argument, bound to ClassAtom; any other count yields the empty stream.
	/// </summary>
	public Flowable MatchUnaryOperand(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((exp==Compound.nil||exp.cdr!=Compound.nil)==false)
		{
			cframe=cframe.addBinding(new Binding(Symbols.ClassAtom,exp.car)); 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Same body as RunUnaryOperand; RunThreePartForm maps id 4 over the safe classes.
	/// </summary>
	public Flowable RunUnaryOperandAlt(Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		return ((env.lookupVariable(Symbols.SortPinvokeMembersInClassAtom)).apply(env.lookupVariable(Symbols.ClassAtom).crossCons(Compound.nil),null,globals));
	}
	
	
	/// <summary>
	/// One argument, bound to ClassAtom, as in MatchUnaryOperand.
	/// </summary>
	public Flowable MatchUnaryOperandAlt(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((exp==Compound.nil||exp.cdr!=Compound.nil)==false)
		{
			cframe=cframe.addBinding(new Binding(Symbols.ClassAtom,exp.car)); 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Continuation for label 0. A symbolic value cannot be decided and throws; FALSE returns FALSE
	/// and any other value passes through, so the result is the safe-side test value.
	/// </summary>
	public Flowable ReduceConditionConstant(Sexp arg, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			throw(new UnknownErrorException(@"Condition not reducible to constant")); 
		}
		
		if (arg==Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return (Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		return arg;
	}
	
	
	/// <summary>
	/// One argument, bound to UnsafeClassAtom for id 6; any other count yields the empty stream.
	/// </summary>
	public Flowable MatchSingleOperandAlt(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		if ((exp==Compound.nil||exp.cdr!=Compound.nil)==false)
		{
			cframe=cframe.addBinding(new Binding(Symbols.UnsafeClassAtom,exp.car)); 
			return cframe;
		}
		else
		{
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Continuation for label 1, the first half of an or. A symbolic value throws, and a non-FALSE
	/// value (unsafe declarations present) is returned at once. FALSE defers to the same emptiness
	/// test on SafeNativeDeclsStarAtom, whose value then goes through label 0.
	/// </summary>
	public Flowable ReduceCondition(Sexp arg, Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			throw(new UnknownErrorException(@"Condition not reducible to constant")); 
		}
		
		if (arg==Kablok.Runtime.evaluator.Globals.FALSE)
		{
			Flowable InvExp=(env.lookupVariable(Symbols.EmptySegmentAtom).apply(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclsStarAtom).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)).getHead()==Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:Kablok.Runtime.evaluator.Globals.FALSE; 
			return InvExp.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{env,globals}));
		}
		
		return arg;
	}
	
	
	/// <summary>
	/// Entry point for GenericInternalFunction continuations. The label picks the method, and state
	/// holds env then globals, in the order packed at the flatmap sites. Labels other than 0 and 1
	/// return null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result=null;
		switch(label)
		{
			case 1:
			{
				result=ReduceCondition(arg,(Environment)state[0],(Kablok.Runtime.evaluator.Globals)state[1]); 
				break;
			}
			
			case 0:
			{
				result=ReduceConditionConstant(arg,(Environment)state[0],(Kablok.Runtime.evaluator.Globals)state[1]); 
				break;
			}
		}
		
		return result;
	}
	
	
	/// <summary>
	/// Copies keep the closure id but are bound to the given environment. Passing null for globals
	/// is harmless because the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new SpecialFormAtom(closureid,env,null);
	}
}
}

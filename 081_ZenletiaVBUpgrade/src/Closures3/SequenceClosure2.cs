/*
 * Gives QualaraProjectInfo values their callable methods in an s-expression evaluator.
 * LibraryConstructor binds itself under a functor and under the QualaraProjectInfo symbol, and its
 * match puts the single constructor argument in PThis. Its execbody then defines method symbols as
 * closure objects, each built with a small integer id. When a method is called, the closure's
 * apply switches on that id and checks the argument count. It then adjoins a frame holding any
 * argument and calls an Invoke helper, which forwards PThis and that argument to the
 * QualaraProjectInfo operation found by symbol lookup. A wrong argument count goes to a shared
 * fallback that returns the empty stream, returns the call symbol or throws.
 */
namespace Zenletia.VBUpgrade.Closures3 {
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
	/// <summary>
	/// Serves four QualaraProjectInfo methods chosen by closureid, matching the ids execbody
	/// registers: 0 forwards to QualaraProjectInfoIsStandalone, 1 to
	/// QualaraProjectInfoSetAddRefToSolutionPrj, 2 to
	/// QualaraProjectInfoSetAddRefToGlobalInterfacesPrj, and 3 to
	/// QualaraProjectInfoGetSolutionPrjName.
	/// </summary>
	[System.Serializable()]
	public class SequenceClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reached from apply's case 3 only after an empty argument list has been accepted, so the
		/// target operation receives just the one-element list (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each Invoke helper looks up the QualaraProjectInfo operation by symbol at call time and
			// applies it to a list whose first element is PThis, the object bound by
			// LibraryConstructor.match. The exp argument is passed as null.
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetSolutionPrjName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Validates and binds the single argument of case 2; apply relies on its
		/// KStream.theEmptyStream result as the only sign that the call had the wrong number of
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Exactly one element passes: for (v), exp is not nil and exp.cdr is nil, so v is
			// bound; () fails the first test and (v w) fails the second, both giving the empty
			// stream.
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				// The frame returned by addBinding is kept by reassigning result, so the frame
				// that reaches apply is the one holding RefGlobalInterfacesPrj, not the starting
				// PairFrame.nil.
				result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RefGlobalInterfacesPrj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads RefGlobalInterfacesPrj back out of env, so env must be the one adjoined with
		/// BindHead's frame; for an argument v the target receives (PThis v), built by consing v
		/// onto nil and then PThis onto that.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoSetAddRefToGlobalInterfacesPrj).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.RefGlobalInterfacesPrj).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-argument check as BindHead, but binds the argument to RefSolPrj for case 1; (v)
		/// gives a one-binding frame, anything else gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RefSolPrj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Depends on the frame from BindOperand being adjoined first, since RefSolPrj is found
		/// only by lookup; the target receives (PThis v).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoSetAddRefToSolutionPrj).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.RefSolPrj).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Case 0's helper; like InvokeEmpty it sends only (PThis), here to
		/// QualaraProjectInfoIsStandalone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNullary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsStandalone).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Selects the switch case in apply; the new int() initializer yields 0 and the constructor
		/// overwrites it. execbody creates this class with ids 0 to 3.
		/// </summary>
		public int closureid = new int();
		/// <summary>
		/// Only env, passed to the base class, and cid are kept; globals is not stored, which is
		/// why getcopy can pass null for it.
		/// </summary>
		public SequenceClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// frame works as a status as well as a frame: PairFrame.nil or a bound frame means the
		/// arguments fit, KStream.theEmptyStream means they did not, and null means no case ran.
		/// The env used below is the closure's own captured env, not the caller's.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			
			// An id outside 0..3 matches no case, so frame and result stay null, the fallback is
			// skipped and apply returns null.
			switch (closureid)
			{
				
				case 3 : 
					// Case 3 takes no arguments, so only the nil list is accepted; a list with any
					// element is treated as a mismatch.
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						// The empty frame is adjoined to the captured env in the same way the
						// one-argument cases adjoin their bound frame, so all helpers receive an
						// adjoined environment.
						result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						// Setting the empty stream sends control to the fallback after the switch,
						// with result still null.
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 2 : 
					// BindHead does both the count check and the binding; its result goes straight
					// into frame, so a mismatch needs no extra branch here.
					frame = BindHead(args, env, globals);
					if ( frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// The helper runs only when a frame was built, so its lookup of
						// RefGlobalInterfacesPrj finds the value just bound.
						result = InvokeWithHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
				
				
				
				
				case 1 : 
					// Same pattern as case 2, with BindOperand binding RefSolPrj for
					// InvokeWithOperand.
					frame = BindOperand(args, env, globals);
					if ( frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						result = InvokeWithOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
				
				
				
				
				case 0 : 
					// Case 0 is nullary like case 3; any argument leads to the fallback.
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeNullary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
			}
			// Reached only after an arity mismatch. For example, calling id 2 with () makes
			// BindHead return the empty stream; then a CallXOperator exp gives the empty stream,
			// any other SymbolAtom exp is returned unchanged, and anything else raises
			// OutOfTheLanguageException carrying exp.
			if ( frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == SymbolCatalog.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						result = exp;
					}
					else
					{
						// Any exp that is neither CallXOperator nor a SymbolAtom ends the call
						// here instead of producing a value.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// After a successful match this is the Invoke helper's value; after a mismatch it is
			// the fallback's value.
			return result;
		}
		/// <summary>
		/// Rebinds the same method to another environment by keeping closureid; globals is null
		/// because the constructor never reads it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosure2(closureid, env, null);
		}
	}
	/// <summary>
	/// Serves four QualaraProjectInfo methods by closureid: 0 forwards to GetMigrationLog, 1 to
	/// GetOption with one argument, 2 to GetPath, and 3 to GetOutDir, each through the matching
	/// QualaraProjectInfo operation.
	/// </summary>
	[System.Serializable()]
	public class CollectionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOutDir).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetPath).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// One-argument check for case 1, binding the argument to the Name symbol; (n) gives a
		/// one-binding frame, while () or a longer list gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks Name up again from the adjoined environment and sends (PThis n) to
			// QualaraProjectInfoGetOption, so BindSubject's frame must be adjoined before this
			// runs.
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOption).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetMigrationLog).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Set by the constructor; execbody creates this class with ids 0 to 3.
		/// </summary>
		public int closureid = new int();
		public CollectionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Same dispatch and fallback as SequenceClosure2.apply, except that only id 1 takes an
		/// argument; ids 0, 2 and 3 accept only the nil list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			
			switch (closureid)
			{
				
				case 3 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 2 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 1 : 
					// The only case here that binds an argument; a mismatch from BindSubject skips
					// InvokeWithSubject.
					frame = BindSubject(args, env, globals);
					if ( frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						result = InvokeWithSubject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					break;
				
				
				
				
				case 0 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
			}
			// Arity mismatch: returns the empty stream for CallXOperator, returns exp itself if it
			// is a symbol, and otherwise throws.
			if ( frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == SymbolCatalog.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid so the copy runs the same method over the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CollectionClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Serves four nullary QualaraProjectInfo getters by closureid, in reverse helper order: 0
	/// calls InvokeFour (GetSourceModuleFolder), 1 InvokeThree (GetTargetModuleFolder), 2 InvokeTwo
	/// (GetDocument), and 3 InvokeOne (GetName).
	/// </summary>
	[System.Serializable()]
	public class FoldClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// For example, GetName is registered as FoldClosure(3), so case 3 calls this helper, which
		/// applies QualaraProjectInfoGetName to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetDocument).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetTargetModuleFolder).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetSourceModuleFolder).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Selects one of the four nullary cases; values outside 0..3 make apply return null.
		/// </summary>
		public int closureid = new int();
		public FoldClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Every case here requires an empty args list, so any argument at all goes to the fallback
		/// below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			
			switch (closureid)
			{
				
				case 3 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 2 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 1 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
				case 0 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						result = InvokeFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				
				
			}
			// Same arity-mismatch handling as the other closures: empty stream for CallXOperator,
			// the symbol itself for other symbols, and an exception otherwise.
			if ( frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == SymbolCatalog.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the method id and take the new environment; globals is unused by the
		/// constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FoldClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for QualaraProjectInfo: match checks and binds the constructor argument,
	/// and execbody fills an environment with the method closures that use that binding.
	/// </summary>
	[System.Serializable()]
	public class LibraryConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The new LibraryConstructor is built as the argument to defineVariable, so its own
		/// QualaraProjectInfo definition happens before the functor is bound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTypeConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Registers a new constructor under the given functor. The constructor itself also
			// defines QualaraProjectInfo in the same environment.
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new LibraryConstructor(env, globals));
		}
		/// <summary>
		/// Pairs each method symbol with a closure class and id; an id must match the switch case
		/// whose Invoke helper forwards to the intended operation, or the symbol would run a
		/// different method.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The definitions run only while env reports that it is not initialized; an
			// environment already set up keeps its existing method bindings.
			if ( ! env.IsInitialized() )
			{
				// Example of the mapping: FoldClosure id 0 reaches case 0, which calls InvokeFour
				// and so QualaraProjectInfoGetSourceModuleFolder; helper names do not follow id
				// order.
				env.defineMethod(SymbolCatalog.GetSourceModuleFolder, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new FoldClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetTargetModuleFolder, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new FoldClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetDocument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new FoldClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.GetName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new FoldClosure(3, env, globals));
				// CollectionClosure ids also run opposite to its helper order: 0 is
				// GetMigrationLog, 1 the one-argument GetOption, 2 GetPath and 3 GetOutDir.
				env.defineMethod(SymbolCatalog.GetMigrationLog, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new CollectionClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetOption, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new CollectionClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new CollectionClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.GetOutDir, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new CollectionClosure(3, env, globals));
				// SequenceClosure2 ids 1 and 2 are its one-argument methods; ids 0 and 3 take no
				// arguments.
				env.defineMethod(SymbolCatalog.IsStandalone, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure2(0, env, globals));
				env.defineMethod(SymbolCatalog.SetAddRefToSolutionPrj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure2(1, env, globals));
				env.defineMethod(SymbolCatalog.SetAddRefToGlobalInterfacesPrj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure2(2, env, globals));
				env.defineMethod(SymbolCatalog.GetSolutionPrjName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure2(3, env, globals));
				// The remaining classes are registered the same way, four ids per class, except
				// SequenceClosure3, which uses only ids 0 and 1.
				env.defineMethod(SymbolCatalog.SetStartupModule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MixedArityClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStartupModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MixedArityClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetStartupModule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MixedArityClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2010Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MixedArityClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2012Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new NoArgumentClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2013Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new NoArgumentClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2015Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new NoArgumentClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2017Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new NoArgumentClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2019Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairArgumentClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.IsVs2022Version, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairArgumentClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetVsVersion, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairArgumentClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.IsKeywordInConflict, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairArgumentClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.GetPmeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SingleArgumentClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetInheritanceModifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SingleArgumentClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetRenamedIdentifier, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SingleArgumentClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.KcreateTargetModule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SingleArgumentClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.KprettyPrintFile, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairBindingClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.KgetVb7Filename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairBindingClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.KgetVb7FileTitle, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairBindingClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.AddReference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairBindingClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.AddComReference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SixBindingClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.RemoveFileFromTargetProject, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SixBindingClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.GetSupportOutDir, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SixBindingClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.GetPreprocessDir, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SixBindingClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.GetBasePreprocessPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure3(0, env, globals));
				env.defineMethod(SymbolCatalog.GetOriginalFilename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SequenceClosure3(1, env, globals));
			}
			
		}
		
		
		
		/// <summary>
		/// Uses the same return convention as the closures' Bind methods: a Frame when the
		/// arguments fit and KStream.theEmptyStream when they do not.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// A QualaraProjectInfo value is built from exactly one argument, which becomes PThis.
			// Every method closure passes PThis as the receiver. Any other argument count returns
			// the empty stream.
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
			{
				// For the argument list (p), the returned frame maps PThis to p, the value the
				// Invoke helpers later look up as the receiver.
				result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The base class gets CastToQualaraProjectInfo, while type is set to QualaraProjectInfo;
		/// env, globals and type are inherited fields set in the body rather than through base.
		/// </summary>
		public LibraryConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(SymbolCatalog.CastToQualaraProjectInfo)
		{
			
			
			env = e;
			globals = g;
			type = SymbolCatalog.QualaraProjectInfo;
			// Defining the type name here makes this constructor reachable as QualaraProjectInfo, in
			// addition to the functor used by DefineTypeConstructor.
			e.defineVariable(SymbolCatalog.QualaraProjectInfo, this);
		}
	}
}

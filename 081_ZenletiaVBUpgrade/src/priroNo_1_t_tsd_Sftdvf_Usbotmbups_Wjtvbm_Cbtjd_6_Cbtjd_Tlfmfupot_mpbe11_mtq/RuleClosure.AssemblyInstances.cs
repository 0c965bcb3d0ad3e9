/*
 * Implements five numbered rules of one closure type that run in the Kablok evaluator. The
 * closureid picks the rule in apply, and each rule first binds its arguments into a fresh frame,
 * which is adjoined to the closure's environment before the rule body runs. Rule 1 binds its whole
 * argument list as Pairs and walks rule 2 over it through IterSegment. Rule 2 accepts an Epair of
 * ClassName and ParentClass, runs GetInfo on the parent, then maps rule 3 over segment class names
 * so each is passed to Puthash with InheritanceTable and ParentClass. Rule 0 loads an assembly
 * from a file, creates Namespace plus MainClassName in it, and initializes that object with Tenv.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq
{
	public partial class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds the entire argument list as one segment under Pairs, so this match never yields
		/// the empty stream and rule 1 always proceeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AddSegmentBinding( exp,  exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// The iseg parameter is not read here. The frame with the new binding is both assigned
		/// back to cframe and returned as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Pairs, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Calls IterSegment with a new rule-2 closure over this environment and the Pairs segment,
		/// so rule 2 runs once per element of the list that rule 1 received.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondStep( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable( LispSymbols.IterSegment).apply( new RuleClosure( 2,  env,  globals).crossCons( env.lookupVariable( LispSymbols.Pairs).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals);
		}
		
		/// <summary>
		/// Matches exactly one argument: for (p) it checks p, while nil or (p q) fail with the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test is true only when exp is non-nil and its cdr is nil, that is, a
			// list of length one.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return CheckFunctorArgument( exp.car,  cframe,  env,  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that exp is an Epair functor expression and, if so, matches the functor's own
		/// arguments. A null from the check becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArgument( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The check result replaces exp, and its cdr, the arguments after the functor, is
			// passed on.
			if ((object) ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.Epair)) != null)
			{
				return BindTwoArguments( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr,  cframe,  env,  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (A B) this binds ClassName to A and ParentClass to B, adding the bindings in that
		/// order. Any other length, including zero or three, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2)
			{
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.ParentClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies GetInfo against GlobalSymbolTable to the ParentClass value and forces every
		/// solution. The value is dropped, so only its effects matter, and they happen before
		/// ProcessFirstSolution reads ClassName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecutingGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( LispSymbols.GetInfo,  env.lookupVariable( LispSymbols.GlobalSymbolTable)).apply( env.lookupVariable( LispSymbols.ParentClass).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals).forceAllSolutions();
			return ProcessFirstSolution( env,  globals);
		}
		
		/// <summary>
		/// Branches on the form of the first ClassName value: a segment of names is mapped through
		/// rule 3, and anything else yields ListStar of ClassName and ParentClass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstSolution( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp =  env.lookupVariable( LispSymbols.ClassName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeEnv =  null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// ProcessSegmentAtom returns the empty stream for non-segment heads, which selects the
			// fallback below.
			if (!((object) ( cframeEnv = ProcessSegmentAtom( exp,  cframe,  env,  globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The frame holding ClassNames is adjoined so that rule 3, built next over this
				// env, can see ClassNames along with the ParentClass binding inherited from the
				// outer frame.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframeEnv.getHead());
				// MapSegment applies a new rule-3 closure to each class name in the segment.
				return env.lookupVariable( LispSymbols.MapSegment).apply( new RuleClosure( 3,  env,  globals).crossCons( env.lookupVariable( LispSymbols.ClassNames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals);
			}
			
			// Adjoins an empty frame so the fallback still evaluates in a fresh, unmodified scope.
			cframeEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframeEnv.getHead());
			return env.lookupVariable( LispSymbols.ListStar).apply( env.lookupVariable( LispSymbols.ClassName).crossCons( env.lookupVariable( LispSymbols.ParentClass).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals);
		}
		
		/// <summary>
		/// Same one-element test as MatchSingleArgument: binds XSymbol to the single argument,
		/// otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadVariable( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes XSymbol, InheritanceTable and ParentClass to Puthash in that argument order.
		/// ParentClass is visible here because rule 3 was created inside the rule-2 environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedLookup( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable( LispSymbols.Puthash).apply( env.lookupVariable( LispSymbols.XSymbol).crossCons( env.lookupVariable( LispSymbols.InheritanceTable).crossCons( env.lookupVariable( LispSymbols.ParentClass).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom matches. Its segment value is rebound under ClassNames, and every
		/// other expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return BindSegmentValue( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (object) exp).segmentValue(),  cframe,  env,  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates with the segment passed as both the whole expression and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentAtomBinding( exp,  exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Wraps the segment in a new SegmentAtom ending in nil and binds it as ClassNames. The
		/// iseg parameter is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentAtomBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.ClassNames, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// For ("lib.dll" ns tenv) this binds Filename, Namespace and Tenv in that order. Any
		/// length other than three fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == 3)
			{
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Filename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Namespace, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Tenv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point of rule 0 once its three arguments are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ImportAssemblyEntry( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return LoadAssemblyFromPath( env,  globals);
		}
		
		/// <summary>
		/// Loads the assembly, binds it as Assembly, and then resolves the main instance, either
		/// directly or once per stream element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadAssemblyFromPath( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Filename value is unwrapped to a string for Assembly.LoadFrom, and the wrapped
			// assembly is consed onto nil. Exceptions raised by LoadFrom, such as for a missing
			// file, are not caught here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assemblyInstance = Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject((object) System.Reflection.Assembly.LoadFrom( Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString( env.lookupVariable( LispSymbols.Filename)))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframeEnv =  BindAssemblyArgument( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) assemblyInstance.getHead(),  env,  globals);
			// An empty result from BindAssemblyArgument means the single-element pattern failed,
			// which is reported as an OutOfTheLanguageException carrying LetName.
			bool test_so_far = (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (object) cframeEnv;
			if (!test_so_far)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ComponentTypeNames.LetName);
			}
			// A singleton stream is resolved directly with the bound frame. Otherwise each element
			// is re-bound and resolved lazily through delayed label 0, which carries env and
			// globals in its state array.
			test_so_far = !assemblyInstance.isSingletonStream();
			if (!test_so_far)
			{
				return ResolveInstanceMember( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframeEnv.getHead()),  globals);
			}
			else
			{
				return assemblyInstance.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)  this,  0,  new  object[]{ env,  globals} ));
			}
			
		}
		
		/// <summary>
		/// Calls NullP on the Assembly value: any head other than Globals.FALSE counts as null and
		/// takes the Throw branch. Otherwise the main instance is defined and initialized.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveInstanceMember( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_compType = null;
			if ((object) env.lookupVariable( LispSymbols.NullP).apply( env.lookupVariable( LispSymbols.Assembly).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable throwFunction = env.lookupVariable( LispSymbols.Throw);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound errorArgs;
				// The one-element argument list holding LoadAssemblyErrorMessage is built on first
				// use and stored in ComponentTypeNames.CachedCompound180, so later failures reuse
				// the same compound.
				if ((object) ComponentTypeNames.CachedCompound180 != null)
				{
					errorArgs = ComponentTypeNames.CachedCompound180;
				}
				else
				{
					errorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComponentTypeNames.LoadAssemblyErrorMessage,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ComponentTypeNames.CachedCompound180 = errorArgs;
				}
				// Whatever the Throw function returns becomes the result of this method.
				ret_compType = throwFunction.apply( errorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals);
			}
			else
			{
				ret_compType = DefineInstanceVariable( env,  globals);
			}
			
			return ret_compType;
		}
		
		/// <summary>
		/// Defines MainclassInstance in the current environment and then initializes it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstanceVariable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( LispSymbols.MainclassInstance,  CreateNativeInstance( env,  globals))).forceAllSolutions();
			// Must follow the defineVariable call above, because InitializeNativeInstance reads
			// MainclassInstance back from the environment.
			return InitializeNativeInstance( env,  globals);
		}
		
		/// <summary>
		/// Requires MainclassInstance to be a native typed expression. Its native object is cast to
		/// MainBase and initialized, and the returned value is wrapped as a .NET object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeNativeInstance( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tc =  env.lookupVariable( LispSymbols.MainclassInstance);
			if ((object) tc is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// The environment argument is the unwrapped Tenv value. The globals argument is a
				// brand-new Globals, wrapped and immediately unwrapped, not the globals passed to
				// this method.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject((object) ((Zenletia.Kablok.Runtime.utils.MainBase) (object) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) (object) tc).getNativeInstance()).initialize((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (object) Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsObject( env.lookupVariable( LispSymbols.Tenv)), (Zenletia.Kablok.Runtime.evaluator.Globals) (object) Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsObject((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject((object) new Zenletia.Kablok.Runtime.evaluator.Globals()))));
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		
		/// <summary>
		/// Builds the type name by applying StringAppend to Namespace and MainClassName. It then
		/// asks the loaded System.Reflection.Assembly to create that type and wraps the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateNativeInstance( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assemblyType =  env.lookupVariable( LispSymbols.Assembly);
			if ((object) assemblyType is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// Assembly.CreateInstance(string) needs the full type name and returns null rather
				// than throwing when no such type exists in the assembly.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject((( System.Reflection.Assembly) (object) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) (object) assemblyType).getNativeInstance()).CreateInstance( Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString( env.lookupVariable( LispSymbols.StringAppend).apply( env.lookupVariable( LispSymbols.Namespace).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ComponentTypeNames.MainClassName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,  globals))));
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		
		/// <summary>
		/// Same one-element test as the other single-argument matchers. Binds Assembly to the sole
		/// element, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssemblyArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Assembly, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		#region Delayed methods
		/// <summary>
		///  Call a method using a label.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Resumes work deferred through GenericInternalFunction: the label says which step to
			// run, arg is the stream element, and state holds the values captured when the step
			// was deferred.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			switch (label)
			{
				case 2: 
				{
					// Label 2 comes from rule 1. The element's frame is adjoined to this closure's
					// env, the result is stored in the static InternalFunction.addjoinresult, and
					// that stored value is then passed on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					ret_val = ApplySecondStep( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 1: 
				{
					// Label 1 comes from rule 2 and resumes at RunExecutingGoal. Globals is the
					// only captured state, in state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					ret_val = RunExecutingGoal( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 0: 
				{
					// Label 0 comes from LoadAssemblyFromPath. The environment is taken from
					// state[0] rather than the closure's env, because it already holds the
					// Filename, Namespace and Tenv frame.
					ret_val = ResolveInstanceMember( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) BindAssemblyArgument( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],  (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]).getHead()),  (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
			}
			return ret_val;
		}
		
		#endregion
		/// <summary>
		/// Selects which rule apply runs and is carried over by getcopy. Values outside 0 to 4
		/// match no case, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class. The globals argument is not stored.
		/// </summary>
		public RuleClosure( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals): base( env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule picked by closureid. A failed match leaves compValue as the empty stream
		/// and is handled after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_compType = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable compValue = null;
			switch (closureid)
			{
				case 3: 
				{
					compValue = BindHeadVariable( args,  env,  globals);
					if (!((object) compValue == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						ret_compType = ApplyCombinedLookup( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) compValue.getHead()),  globals);
					}
					
					break;
				}
				
				case 2: 
				{
					compValue = MatchSingleArgument( args,  env,  globals);
					if (!((object) compValue == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Unless exp is CallxOperator, only the first match frame is used and the
						// next step runs at once. Under CallxOperator the match stream is
						// flatmapped through delayed label 1.
						if ((object) exp != (object) LispSymbols.CallxOperator)
						{
							ret_compType = RunExecutingGoal( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) compValue.getHead()),  globals);
						}
						else
						{
							ret_compType = compValue.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)  this,  1, new  object[] {  globals} ));
						}
						
					}
					
					break;
				}
				
				case 4: 
				{
					// Rule 4 matches only an empty argument list. It then calls ResolveGoal after
					// adjoining an empty frame, and any argument makes it fail.
					if ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						compValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret_compType = ResolveGoal( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) compValue.getHead()),  globals);
					}
					else
					{
						compValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				}
				
				case 1: 
				{
					compValue = MakeSegmentFrame( args,  env,  globals);
					if (!((object) compValue == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Same split as rule 2: direct use of the first frame, or under
						// CallxOperator a lazy flatmap resuming at label 2.
						if ((object) exp != (object) LispSymbols.CallxOperator)
						{
							ret_compType = ApplySecondStep( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) compValue.getHead()),  globals);
						}
						else
						{
							ret_compType = compValue.flatmap( (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)  this,  2, new  object[] {  globals} ));
						}
						
					}
					
					break;
				}
				
				case 0: 
				{
					compValue = BindThreeArguments( args,  env,  globals);
					if (!((object) compValue == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						ret_compType = ImportAssemblyEntry( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) compValue.getHead()),  globals);
					}
					
					break;
				}
				
			}
			// On a failed match, CallxOperator gets the empty stream. A symbol expression is
			// returned unchanged, and any other expression raises OutOfTheLanguageException.
			if ((object) compValue == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp != (object) LispSymbols.CallxOperator)
				{
					if ((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						ret_compType = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
					}
					
				}
				else
				{
					ret_compType = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
			}
			
			return ret_compType;
		}
		
		/// <summary>
		/// The copy keeps the rule id but binds the given environment. Passing null globals has no
		/// effect, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure( closureid,  env,  null);
		}
	}
}

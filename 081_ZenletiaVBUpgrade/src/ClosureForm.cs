/*
 * Implements a group counter for the Kablok runtime. ObjectType puts four ClosureForm methods and
 * three other closures into an environment, and defines the shared variables CurrentGroup,
 * LastQueriedGroup and FileGroupRep. Each ClosureForm chooses its body in apply by closureid,
 * after checking the arguments. Methods 0 to 2 read, restore or increment CurrentGroup. Method 3
 * binds its one argument to Name. execbody must run before these methods are called, because they
 * look up the variables it defines.
 */
namespace Zenletia.VBUpgrade {
	using System;

	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	[Serializable]
	public class ClosureForm : ClosureAtom {
		/// <summary>
		/// Matches exactly one argument, since a non-nil list whose cdr is nil has one element. (x)
		/// gives a frame binding Name to x. () or (x y) gives the empty stream, which apply treats
		/// as a failed match.
		/// </summary>
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals ){
			Frame frame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(KnownSymbols.Name,(Flowable)exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateCombination(Environment env, Globals globals ){
			// Builds (Name ClassModules) and applies GetHash to it. It wraps that result in a
			// one-element list and applies NullPredicate to the list. All four names are looked up
			// in env at call time.
			return env.lookupVariable(KnownSymbols.NullPredicate).apply(
			env.lookupVariable(KnownSymbols.GetHash).apply(
			env.lookupVariable(KnownSymbols.Name).crossCons(
			env.lookupVariable(KnownSymbols.ClassModules).crossCons((Flowable)Compound.nil)),
			null,globals).crossCons((Flowable)Compound.nil),null,globals);
		}

		public Flowable AssignVariable(Environment env, Globals globals ){
			// Sets CurrentGroup to the result of applying PlusSymbol to (CurrentGroup 1). With
			// CurrentGroup at 2, the call receives (2 1).
			return env.setVariable(KnownSymbols.CurrentGroup, 
				env.lookupVariable(KnownSymbols.PlusSymbol).apply(
					env.lookupVariable(KnownSymbols.CurrentGroup).crossCons(
			( ( Sexp ) MigrationConstants.OneInteger ).crossCons((Flowable)Compound.nil)),null,globals));
		}

		public Flowable RestoreVariable(Environment env, Globals globals ){
			return env.setVariable(KnownSymbols.CurrentGroup, env.lookupVariable(KnownSymbols.LastQueriedGroup));
		}
		
		public Flowable ReadVariable(Environment env, Globals globals ){
			return env.lookupVariable(KnownSymbols.CurrentGroup);
		}

		/// <summary>
		/// Selects the body that apply runs. ObjectType gives the values 0 to 3.
		/// </summary>
		public int closureid = 0;
		
		public ClosureForm(int cid, Environment env, Globals globals )  : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Each case sets result1 to a frame when the arguments match and to the empty stream when
		/// they do not. Cases 0 to 2 accept only an empty argument list.
		/// </summary>
		public override Flowable apply(  Compound args, Flowable exp, Globals globals ) {
			Flowable result = null;
			Flowable result1 = null;
			
			switch(closureid){
				case 3:
					result1 = BuildArgumentFrame(args,env,globals);
					if(result1 != KStream.theEmptyStream) {
						result = EvaluateCombination(env.adjoin((Frame)result1.getHead()),globals);
					}
					break;
				case 2:
					if(args == Compound.nil) {
						result1 = PairFrame.nil;
						result = AssignVariable(env.adjoin((Frame)result1.getHead()),globals);
					}else{
						result1 = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args == Compound.nil) {
						result1 = PairFrame.nil;
						result = RestoreVariable(env.adjoin((Frame)result1.getHead()),globals);
					}else{
						result1 = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args == Compound.nil) {
						result1 = PairFrame.nil;
						result = ReadVariable(env.adjoin((Frame)result1.getHead()),globals);
					}else{
						result1 = KStream.theEmptyStream;
					}
					break;
			}

			// On a mismatch, CallXOperator as exp gives the empty stream, and any other symbol is
			// returned unchanged. Anything else raises OutOfTheLanguageException.
			if(result1 == KStream.theEmptyStream) {
				if(exp == KnownSymbols.CallXOperator) {
					result = KStream.theEmptyStream;
				}else {
					if(exp is SymbolAtom) {
						result = exp;
					}else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env) {
			// Keeps the closure id but binds the copy to the given environment.
			return new ClosureForm(closureid,env,null);
		}
	}

	[Serializable]
	public class ObjectType : TypeConstructor {
		public static Flowable DefineTypeConstructor(SymbolAtom functor , Environment env, Globals globals) {
			// The constructor also binds the new instance under FileGroupName, so after this call
			// functor and FileGroupName both refer to it.
			return env.defineVariable(functor,new ObjectType(env,globals));
		}

		public override void execbody(Environment env, Globals globals) {
			// Methods are installed only while env is not initialized. The variables below are
			// redefined on every run, so each run resets both counters to zero and rebuilds
			// FileGroupRep.
			if(!env.IsInitialized()) {
				env.defineMethod(KnownSymbols.GetCurrentGroup, new ClosureForm(0,env,globals));
				env.defineMethod(KnownSymbols.UpdateCurrentGroup, new ClosureForm(1,env,globals));
				env.defineMethod(KnownSymbols.IncGroup, new ClosureForm(2,env,globals));
				env.defineMethod(KnownSymbols.IsNotClassPredicate, new ClosureForm(3,env,globals));
				env.defineMethod(KnownSymbols.GenerateFileGroups, new SpecialFormClosure4(0,env,globals));
				env.defineMethod(KnownSymbols.GetFileGroupNumber, new SpecialFormClosure4(3,env,globals));
				env.defineMethod(KnownSymbols.GetFileGroup, new NegationClosure(0,env,globals));
			}

			env.defineVariable(KnownSymbols.FileGroupRep,env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil,null,globals)); 
			env.defineVariable(KnownSymbols.CurrentGroup,MigrationConstants.ZeroInteger);
			env.defineVariable(KnownSymbols.LastQueriedGroup,MigrationConstants.ZeroInteger);
		}

		public override Flowable match(Compound exp, Environment env, Globals globals) {
			// Succeeds with an empty frame only for an empty argument list. Any argument gives the
			// empty stream.
			Frame frame = PairFrame.nil;
			if(exp == Compound.nil) {
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public ObjectType(Environment e, Globals g) : base(KnownSymbols.ProcessingFileGroupArrow) {
			env = e;
			globals = g;
			type = KnownSymbols.FileGroupName;
			e.defineVariable(KnownSymbols.FileGroupName,this);
		}
	}
}

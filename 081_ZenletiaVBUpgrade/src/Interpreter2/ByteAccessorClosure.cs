/*
 * Gives the type named by ByteSymbol a nullable flag and two closure methods that work on it.
 * ByteTypeConstructor.execbody installs a ByteAccessorClosure with id 0 under set-is-nullable? and
 * one with id 1 under res-to, then defines is-nullable? as FALSE. Id 0 stores its single argument
 * into is-nullable?. Id 1 takes no arguments and passes the current flag to whatever :byte-> is
 * bound to. Argument lists of the wrong shape go to a fallback whose outcome depends on the exp
 * given to apply.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Interpreter2 {
	[Serializable]
	public class ByteAccessorClosure : ClosureAtom{
		public Flowable InvokeByteSetter(Environment env, Globals globals){
			return env.lookupVariable(SymbolTable2.ByteSetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list. For (5), car is 5 and cdr is nil, so the frame binds
		/// val to 5. Both nil and (5 6) return theEmptyStream, which marks no match.
		/// </summary>
		public Flowable BindByteArgument(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				bindings = bindings.addBinding(new Binding(SymbolTable2.ValueSymbol, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable StoreByteValue(Environment env, Globals globals){
			// Runs in the environment extended with the frame built by BindByteArgument, so val
			// resolves to the bound argument; the result is what setVariable returns.
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
		
		public int closureid = 0;
		public ByteAccessorClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable frames = null;
			
			// Any id other than 0 or 1 leaves both locals null, so apply returns null without
			// reaching the fallback.
			switch(closureid){
				case 1:
				if(args == Compound.nil){
					frames = PairFrame.nil;
					result = this.InvokeByteSetter(this.env.adjoin((Frame)frames.getHead()), globals);
				}else{
					frames = KStream.theEmptyStream;
				}
				break;
				case 0:
				frames = this.BindByteArgument(args, this.env, globals);
				if(frames != KStream.theEmptyStream){
					result = this.StoreByteValue(this.env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			}
			// Fallback for a rejected argument list: an exp equal to callxoperator yields the
			// empty stream, another symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if(frames == KStream.theEmptyStream){
				if(exp == SymbolTable2.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				}else if (exp is SymbolAtom) {
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Keeps the id but binds to another environment; the constructor does not store globals,
		/// so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new ByteAccessorClosure(this.closureid, env, null);
		}
	}

	[Serializable]
	public class ByteTypeConstructor : TypeConstructor{
		public static Flowable DefineByteType(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, (Flowable)new ByteTypeConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals){
		
			// The two methods are installed only while env is uninitialised, but is-nullable? is
			// defined as FALSE on every run.
			if(!env.IsInitialized()){
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, (Flowable)new ByteAccessorClosure(0, env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, (Flowable)new ByteAccessorClosure(1, env, globals));
			}
			env.defineVariable(SymbolTable2.IsNullableSymbol, (Flowable)Globals.FALSE);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			if (exp == Compound.nil) {
				return bindings;
				}
			return KStream.theEmptyStream;
		}
		
		public ByteTypeConstructor(Environment e, Globals g): base(SymbolTable2.ByteSymbol) {
			this.env = e;
			this.globals = g;
			this.type = SymbolTable2.RTypeSymbol;
		
			// Creating the constructor also binds r-type in the given environment to this
			// instance.
			e.defineVariable(SymbolTable2.RTypeSymbol, (Flowable)this);
		}
	}
}

/*
 * Gives the type named by ShortSymbol a nullable flag and two closure methods over it. On an
 * uninitialised environment, ShortTypeConstructor.execbody defines a ShortAccessorClosure with id
 * 0 as set-is-nullable? and one with id 1 as res-to. It then binds is-nullable? to FALSE on every
 * run. Id 0 copies its single argument into is-nullable?. Id 1 forwards the flag to the :short->
 * binding. Rejected argument lists are resolved by a fallback based on exp.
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
	public class ShortAccessorClosure : ClosureAtom{
		
		/// <summary>
		/// The flag is consed onto nil to form the argument list for :short-&gt;. That function's
		/// return value becomes the result of res-to.
		/// </summary>
		public Flowable InvokeShortSetter(Environment env, Globals globals){
			return env.lookupVariable(SymbolTable2.ShortSetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		public Flowable BindShortArgument(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			// Example: args (7) has a nil cdr, so the frame binds val to 7; args (7 8) or nil
			// returns theEmptyStream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				bindings = bindings.addBinding(new Binding(SymbolTable2.ValueSymbol, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable StoreShortValue(Environment env, Globals globals){
			// val is visible here only because apply adjoins the frame from BindShortArgument
			// before calling this.
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
		
		public int closureid = 0;
		public ShortAccessorClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable frames = null;
			
			// Only ids 0 and 1 are handled; any other id leaves frames and result null, so apply
			// returns null.
			switch(closureid){
				case 1:
				if(args == Compound.nil){
					frames = PairFrame.nil;
					result = this.InvokeShortSetter(this.env.adjoin((Frame)frames.getHead()), globals);
				}else{
					frames = KStream.theEmptyStream;
				}
				break;
				case 0:
				frames = this.BindShortArgument(args, this.env, globals);
				if(frames != KStream.theEmptyStream){
					result = this.StoreShortValue(this.env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			}
			// Reached only when the arguments did not match. Returns the empty stream for
			// callxoperator, returns any other symbol unchanged, and throws for a non-symbol exp.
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
		
		public override ClosureAtom getcopy(Environment env){
			return new ShortAccessorClosure(this.closureid, env, null);
		}
	}

	[Serializable]
	public class ShortTypeConstructor : TypeConstructor{
		public static Flowable DefineShortType(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, (Flowable)new ShortTypeConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals){
		
			// The first initialisation installs the methods; the is-nullable? binding to FALSE
			// follows on every call.
			if(!env.IsInitialized()){
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, (Flowable)new ShortAccessorClosure(0, env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, (Flowable)new ShortAccessorClosure(1, env, globals));
			}
			env.defineVariable(SymbolTable2.IsNullableSymbol, (Flowable)Globals.FALSE);
		}
		
		/// <summary>
		/// Matches solely the empty argument list.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			if (exp == Compound.nil) {
				return bindings;
				}
			return KStream.theEmptyStream;
		}
		
		public ShortTypeConstructor(Environment e, Globals g): base(SymbolTable2.ShortSymbol) {
			this.env = e;
			this.globals = g;
			this.type = SymbolTable2.RTypeSymbol;
		
			// Binds r-type in e to this constructor as part of construction.
			e.defineVariable(SymbolTable2.RTypeSymbol, (Flowable)this);
		}
	}
}

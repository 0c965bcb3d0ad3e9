/*
 * Adds a nullable flag and two accessor closures to the type named by DecimalSymbol. When the
 * environment is first set up, DecimalTypeConstructor.execbody registers a DecimalAccessorClosure
 * with id 0 as set-is-nullable? and one with id 1 as res-to. Each run also binds is-nullable? to
 * FALSE. Calling set-is-nullable? with one value overwrites that flag. Calling res-to with no
 * arguments applies the :decimal-> binding to the flag's current value. Any other argument shape
 * goes to a fallback that depends on the exp given to apply.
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
	public class DecimalAccessorClosure : ClosureAtom{
		public Flowable InvokeDecimalSetter(Environment env, Globals globals){
			// Looks up the function bound to :decimal-> and applies it to the current is-nullable?
			// value consed onto nil, with null as exp.
			return env.lookupVariable(SymbolTable2.DecimalSetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		public Flowable BindDecimalArgument(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			// The argument list must hold exactly one element. That element is bound to val; an
			// empty or longer list yields theEmptyStream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				bindings = bindings.addBinding(new Binding(SymbolTable2.ValueSymbol, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable StoreDecimalValue(Environment env, Globals globals){
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
		
		public int closureid = 0;
		public DecimalAccessorClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable frames = null;
			
			switch(closureid){
				case 1:
				// The res-to form takes no arguments; any argument sends the call to the fallback
				// below.
				if(args == Compound.nil){
					frames = PairFrame.nil;
					result = this.InvokeDecimalSetter(this.env.adjoin((Frame)frames.getHead()), globals);
				}else{
					frames = KStream.theEmptyStream;
				}
				break;
				case 0:
				frames = this.BindDecimalArgument(args, this.env, globals);
				if(frames != KStream.theEmptyStream){
					result = this.StoreDecimalValue(this.env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			}
			// When the arguments were rejected, callxoperator as exp gives the empty stream, any
			// other symbol is returned as is, and a non-symbol exp throws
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
		/// The copy keeps closureid, so a copied method still behaves as set-is-nullable? or
		/// res-to, but now over env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new DecimalAccessorClosure(this.closureid, env, null);
		}
	}

	[Serializable]
	public class DecimalTypeConstructor : TypeConstructor{
		public static Flowable DefineDecimalType(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, (Flowable)new DecimalTypeConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals){
		
			// Guards only the method definitions; the FALSE binding below is made whether or not
			// env was already initialised.
			if(!env.IsInitialized()){
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, (Flowable)new DecimalAccessorClosure(0, env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, (Flowable)new DecimalAccessorClosure(1, env, globals));
			}
			env.defineVariable(SymbolTable2.IsNullableSymbol, (Flowable)Globals.FALSE);
		}
		
		/// <summary>
		/// Only an empty argument list matches and yields an empty frame; anything else gets
		/// theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame bindings = PairFrame.nil;
			if (exp == Compound.nil) {
				return bindings;
				}
			return KStream.theEmptyStream;
		}
		
		public DecimalTypeConstructor(Environment e, Globals g): base(SymbolTable2.DecimalSymbol) {
			this.env = e;
			this.globals = g;
			// The type field is set to r-type for every constructor of this kind, and the next
			// line binds r-type to this instance in e.
			this.type = SymbolTable2.RTypeSymbol;
		
			e.defineVariable(SymbolTable2.RTypeSymbol, (Flowable)this);
		}
	}
}

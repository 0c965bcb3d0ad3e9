/*
 * Implements a two-field pair type for the Kablok runtime, with two closures attached to it as
 * methods. PairType.match accepts a three-element compound headed by DataMemberName and binds its
 * other two elements into a frame. execbody installs ConditionClosure instances 0 and 1 as methods
 * of the type's environment. When applied, closure 1 binds its two arguments and evaluates a
 * conditional in its environment extended by that frame, while closure 0 accepts only an empty
 * argument list. Argument lists that fail to match fall back to returning the call expression when
 * it is a symbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures27
{
    [Serializable]
	public class ConditionClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the behaviour in apply: 0 for the nullary method, 1 for the two-argument one.
		/// getcopy carries it over to the copy.
		/// </summary>
		public int closureid=0;
		public ConditionClosure(int cid, Environment env, Globals globals): base(env)
		{
		    closureid=cid;
		}
		public override Flowable apply( Compound args, Flowable  exp, Globals globals)
		{
		Flowable retV=null;
		               Flowable macroMatch=null;
		        // macroMatch holds the match result, and KStream.theEmptyStream marks a failed
		        // match that triggers the fallback below.
		        switch((int)closureid){
		        case 1:    macroMatch = BuildBindings(args, (Environment)(this.env), globals);
		        if(macroMatch != KStream.theEmptyStream)
		        {
		        retV = EvaluateConditional(((Environment)(this.env)).adjoin((Frame)macroMatch.getHead()),
		         globals);
		        }
		        break;
		        case 0:    if (args == Compound.nil) {
		        macroMatch = PairFrame.nil;
		        retV = GetResultValue(((Environment)(this.env)).adjoin((Frame)macroMatch.getHead()),
		         globals);
		        } else {
		            // Any argument list other than nil counts as a mismatch and goes to the
		            // fallback.
		            macroMatch = KStream.theEmptyStream;

		        }
		        break;
		        }
		        // For mismatched arguments, Symbols.z1124441 yields the empty stream and any other
		        // symbol is returned as is. Every other expression is rejected with
		        // OutOfTheLanguageException.
		        if(macroMatch == KStream.theEmptyStream) {
		            if (exp == Symbols.z1124441) {
		                retV = KStream.theEmptyStream;
		            } else if (exp is SymbolAtom) {
		                    retV = exp;
		            } else{
		                throw new OutOfTheLanguageException(exp);
		            }
		        }
		        return retV;
		}
		public override ClosureAtom getcopy(Environment env)
		{
		// Keeps the id but binds the copy to the given environment. globals is passed as null
		// because the constructor does not store it.
		return new ConditionClosure(closureid, env, null);
		}
		public Flowable BuildBindings(Compound exp, Environment env, Globals globals)
		{
		Frame match = PairFrame.nil;
		// Only exactly two arguments match: (a b) binds m124494 to a and m124524 to b, while one
		// or three arguments return the empty stream.
		if (exp.Length() == 2) {
		match = (Frame)(match.addBinding(new Binding(Symbols.m124494, (Flowable)exp.car)));
		exp = exp.cdr;
		match = (Frame)(match.addBinding(new Binding(Symbols.m124524, (Flowable)exp.car)));
		exp = exp.cdr;
		return match;
		} else  return KStream.theEmptyStream;
		}
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
		// tmp is non-false only when both tests succeed: m124534 applied to m124448 and the empty
		// string, then m124534 applied to z1124511 and FALSE. In that case tmp holds the value of
		// m124744, whose head is checked next.
		Flowable tmp = ((((env.lookupVariable(Symbols.m124534)).apply(((env.lookupVariable(Symbols.m124448)).crossCons(((FormPropertyAtoms.EmptyString).crossCons((Flowable)(Compound.nil))))), null, globals)).getHead()) != (Globals.FALSE)) ? (((((env.lookupVariable(Symbols.m124534)).apply(((env.lookupVariable(Symbols.z1124511)).crossCons(((Globals.FALSE).crossCons((Flowable)(Compound.nil))))), null, globals)).getHead()) == (Globals.FALSE)) ? Globals.FALSE : (env.lookupVariable(Symbols.m124744))) : Globals.FALSE;
		// There are three outcomes. If tmp's head is non-false, z1124531 is called with no
		// arguments. Otherwise, if the TRUE test passes, z1124531 is called with a three-element
		// list made of two m124488 results around the m124530 call. Failing both, the m124530 call
		// is returned alone. The CachedCompound fields are built on first use and reused on later
		// calls.
		if ((tmp.getHead()) != (Globals.FALSE)) return ((env.lookupVariable(Symbols.z1124531)).apply(((Compound) Compound.nil), null, globals)); else if ((((env.lookupVariable(Symbols.m124534)).apply(((env.lookupVariable(Symbols.z1124511)).crossCons(((Globals.TRUE).crossCons((Flowable)(Compound.nil))))), null, globals)).getHead()) != (Globals.FALSE)) return ((env.lookupVariable(Symbols.z1124531)).apply((((env.lookupVariable(Symbols.m124488)).apply(((FormPropertyAtoms.CachedCompound27 != null) ? (FormPropertyAtoms.CachedCompound27) : (FormPropertyAtoms.CachedCompound27 = new Compound(Globals.TRUE, (Compound)(Compound.nil))))
		, null, globals)).crossCons((((env.lookupVariable(Symbols.m124530)).apply(((((env.lookupVariable(Symbols.z1124669)).apply(((env.lookupVariable(Symbols.m124524)).crossCons((((env.lookupVariable(Symbols.m124598)).apply(((FormPropertyAtoms.CachedCompound17 != null) ? (FormPropertyAtoms.CachedCompound17) : (FormPropertyAtoms.CachedCompound17 = new Compound(FormPropertyAtoms.DataMemberName, (Compound)(Compound.nil))))
		, null, globals)).crossCons((Flowable)(Compound.nil))))), null, globals)).crossCons(((env.lookupVariable(Symbols.m124448)).crossCons((Flowable)(Compound.nil)))))), null, globals)).crossCons((((env.lookupVariable(Symbols.m124488)).apply(((FormPropertyAtoms.CachedCompound26 != null) ? (FormPropertyAtoms.CachedCompound26) : (FormPropertyAtoms.CachedCompound26 = new Compound(Globals.FALSE, (Compound)(Compound.nil))))
		, null, globals)).crossCons((Flowable)(Compound.nil))))))), null, globals)); else return ((env.lookupVariable(Symbols.m124530)).apply(((((env.lookupVariable(Symbols.z1124669)).apply(((env.lookupVariable(Symbols.m124524)).crossCons((((env.lookupVariable(Symbols.m124598)).apply(((FormPropertyAtoms.CachedCompound17 != null) ? (FormPropertyAtoms.CachedCompound17) : (FormPropertyAtoms.CachedCompound17 = new Compound(FormPropertyAtoms.DataMemberName, (Compound)(Compound.nil))))
		, null, globals)).crossCons((Flowable)(Compound.nil))))), null, globals)).crossCons(((env.lookupVariable(Symbols.m124448)).crossCons((Flowable)(Compound.nil)))))), null, globals));
		}
		public Flowable GetResultValue(Environment env, Globals globals)
		{
		return FormPropertyAtoms.EmptyString;
		}
	}
	
	[Serializable]
	public class PairType: TypeConstructor
	{
		public static Flowable DefineInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binding is by functor, and the constructor also binds the same instance under
			// Symbols.m125194, so two names refer to it.
			return (Flowable)env.defineVariable(functor, new PairType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The guard keeps the methods from being redefined in an environment that is already
			// set up.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, (Flowable)new ConditionClosure(0, env, globals));
				env.defineMethod(Symbols.z1124515, (Flowable)new ConditionClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame match = PairFrame.nil;
			// Matches only (DataMemberName x y): x goes to m124448 and y to z1124511, the names
			// EvaluateConditional reads. Any other length or head returns the empty stream.
			if (exp.Length()==3){
              if (!(exp.car.equalp((Sexp)(FormPropertyAtoms.DataMemberName)))==true) {
			return KStream.theEmptyStream;
              }
              exp=exp.cdr;
              match=((Frame)(match.addBinding(new Binding(Symbols.m124448,(Flowable)exp.car))));
              exp=exp.cdr;
              match=((Frame)(match.addBinding(new Binding(Symbols.z1124511,(Flowable) exp.car))));
              exp=exp.cdr;
              return match;
			} else  {
			return KStream.theEmptyStream;
			}
		}
		public PairType(Environment e, Globals g): base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			// Registers itself in the given environment at construction, so creating a PairType is
			// enough to define Symbols.m125194.
			e.defineVariable(Symbols.m125194, (Flowable)this);
		}
	}
}

/*
 * Implements a closure whose clause number is fixed at construction. `apply` runs that clause's
 * matcher on the argument list and, on a match, evaluates the clause body in the closure
 * environment extended with the match frame. Every matcher accepts only a one-element list and
 * binds XSymbol to that element. Clauses 3 and 2 call the mapping-types function found in the
 * environment with a cached two-atom list, and clauses 1 and 0 call the constructor found in the
 * environment with a cached one-atom list. When the match fails, the result depends on the exp
 * argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures10 {
	
	[System.Serializable]public class DigitTerm13 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Selects the clause that apply runs. Only 0 to 3 have a case, so any other value leaves t
		/// null and apply returns null without reaching the fallback.
		/// </summary>
		public int closureid=0;
	 
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (a) the cdr is nil, so X is bound
		/// to a and the frame is returned. Nil or (a b) yields the empty stream, which apply reads
		/// as no match.
		/// </summary>
		public Flowable MatchClause3(Compound exp,Environment env,Globals globals) {
			Frame frame=PairFrame.nil;
			if(!((exp == Compound.nil) || (((Compound)exp).cdr != Compound.nil)))
			{
				{
					frame=frame.addBinding(new Binding(SymbolRegistry.XSymbol,((Flowable)((Compound)exp).car)));
	 				return frame;
				};
			}
			{
				return KStream.theEmptyStream;
			};
		}
	 
		public Flowable EvaluateClause3(Environment env,Globals globals) {
			Flowable mappingTypes=((Flowable)env.lookupVariable(SymbolRegistry.PowerpacksMappingTypesSymbol));
			// The argument list is built on first use and stored in a static field of
			// TypeNameAtoms, so later calls reuse the same Compound. EvaluateClause2 reads and
			// fills this same field, so both clauses pass an identical list.
			Compound args=((TypeNameAtoms.ReservedCompound80 != null) ? TypeNameAtoms.ReservedCompound80 : (TypeNameAtoms.ReservedCompound80=new Compound(((Sexp)TypeNameAtoms.LineShapeName),((Compound)new Compound(((Sexp)TypeNameAtoms.LabelName),((Compound)Compound.nil))))));
			return mappingTypes.apply(((Flowable)args),((Flowable)null),globals);	
		}
	 
		public Flowable MatchClause2(Compound exp,Environment env,Globals globals) {
			Frame frame=PairFrame.nil;
			if(!((exp == Compound.nil) || (((Compound)exp).cdr != Compound.nil)))
			{
				{
					frame=frame.addBinding(new Binding(SymbolRegistry.XSymbol,((Flowable)((Compound)exp).car)));
	 				return frame;
				};
			}
			{
				return KStream.theEmptyStream;
			};
		}
		public Flowable EvaluateClause2(Environment env,Globals globals) {
			Flowable mappingTypes=((Flowable)env.lookupVariable(SymbolRegistry.PowerpacksMappingTypesSymbol));
			Compound args=((TypeNameAtoms.ReservedCompound80 != null) ? TypeNameAtoms.ReservedCompound80 : (TypeNameAtoms.ReservedCompound80=new Compound(((Sexp)TypeNameAtoms.LineShapeName),((Compound)new Compound(((Sexp)TypeNameAtoms.LabelName),((Compound)Compound.nil))))));
			return mappingTypes.apply(((Flowable)args),((Flowable)null),globals);	
		}
	 
		public Flowable MatchClause1(Compound exp,Environment env,Globals globals) {
			Frame frame=PairFrame.nil;
			if(!((exp == Compound.nil) || (((Compound)exp).cdr != Compound.nil)))
			{
				{
					frame=frame.addBinding(new Binding(SymbolRegistry.XSymbol,((Flowable)((Compound)exp).car)));
	 				return frame;
				};
			}
			{
				return KStream.theEmptyStream;
			};
		}
		public Flowable EvaluateClause1(Environment env,Globals globals) {
			Flowable constructor=((Flowable)env.lookupVariable(SymbolRegistry.ConstructorKeyword));
			// Uses the same lazy caching, but the list holds only the type name atom that is
			// passed to the constructor.
			Compound args=((TypeNameAtoms.ReservedCompound94 != null) ? TypeNameAtoms.ReservedCompound94 : (TypeNameAtoms.ReservedCompound94=new Compound(((Sexp)TypeNameAtoms.PictureBoxName),((Compound)Compound.nil))));
			return constructor.apply(((Flowable)args),((Flowable)null),globals);	
		}
	 
		public Flowable MatchClause0(Compound exp,Environment env,Globals globals) {
			Frame frame=PairFrame.nil;
			if(!((exp == Compound.nil) || (((Compound)exp).cdr != Compound.nil)))
			{
				{
					frame=frame.addBinding(new Binding(SymbolRegistry.XSymbol,((Flowable)((Compound)exp).car)));
	 				return frame;
				};
			}
			{
				return KStream.theEmptyStream;
			};
		}
		public Flowable EvaluateClause0(Environment env,Globals globals) {
			Flowable constructor=((Flowable)env.lookupVariable(SymbolRegistry.ConstructorKeyword));
			Compound args=((TypeNameAtoms.ReservedCompound98 != null) ? TypeNameAtoms.ReservedCompound98 : (TypeNameAtoms.ReservedCompound98=new Compound(((Sexp)TypeNameAtoms.RadioButtonName),((Compound)Compound.nil))));
			return constructor.apply(((Flowable)args),((Flowable)null),globals);	
		}
		/// <summary>
		/// The globals argument is not stored; only the clause number and the base closure
		/// environment are kept.
		/// </summary>
		public DigitTerm13(int cid,Environment env,Globals globals) :  base(env) {closureid=cid;}
 
		public override Flowable apply(Compound args,Flowable exp, Globals globals) {
			Flowable res=null;
			
			Flowable t = null;
			// Each case matches first and evaluates only on success. The body receives env.adjoin
			// applied to the head of the match result, so it sees the clause bindings on top of
			// the closure environment.
			switch(closureid) {
				case 3:
					t=MatchClause3(args,env,globals);
					if (t != KStream.theEmptyStream) 
						res=EvaluateClause3(env.adjoin(((Frame)t.getHead())),globals);
					break;
				case 2:
					t=MatchClause2(args,env,globals);
					if (t != KStream.theEmptyStream) 
						res=EvaluateClause2(env.adjoin(((Frame)t.getHead())),globals);
					break;
				case 1:
					t=MatchClause1(args,env,globals);
					if (t != KStream.theEmptyStream) 
						res=EvaluateClause1(env.adjoin(((Frame)t.getHead())),globals);
					break;
				case 0:
					t=MatchClause0(args,env,globals);
					if (t != KStream.theEmptyStream) 
						res=EvaluateClause0(env.adjoin(((Frame)t.getHead())),globals);
					break;
			} 
			// Reached only after a failed match. The call-operator symbol yields the empty stream,
			// any other symbol atom is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (t==KStream.theEmptyStream) {
				if (exp == SymbolRegistry.CallXOperatorSymbol) {
					res=KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res=exp;
				} else throw new OutOfTheLanguageException(exp);
			}
			
			return res;
		}
		#region Copies and Replacements
		/// <summary>
		/// The copy keeps the clause number but binds to the given environment. Globals is passed
		/// as null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new DigitTerm13(closureid,env,null);
		}
		#endregion
	}
}

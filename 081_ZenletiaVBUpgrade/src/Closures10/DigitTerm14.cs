/*
 * Implements a closure whose clause number, fixed at construction, picks one of four clauses that
 * apply runs. Every matcher accepts only a one-element argument list and binds XSymbol to its
 * element, after which apply evaluates the chosen body in the closure environment extended with
 * that binding. Clauses 3, 2 and 1 call the mapping-types function from the environment with a
 * cached list made of a type name atom followed by Compound.nil. Clause 0 first builds a helper
 * through a constructor and then passes it, after the ShapeName atom, to the mapping-types
 * function. When the match fails, the result depends on the exp argument.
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
	
	[System.Serializable]public class DigitTerm14 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Chooses the clause. Values outside 0 to 3 match no case, so apply returns null.
		/// </summary>
		public int closureid=0;
	 
		/// <summary>
		/// For (a) the cdr is nil, so X is bound to a and the frame is returned. Nil or a longer
		/// list returns the empty stream, which apply treats as no match.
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
			// The list is created on first use and kept in a static TypeNameAtoms field, so every
			// later call from any instance reuses the same Compound.
			Compound args=((TypeNameAtoms.ReservedCompound77 != null) ? TypeNameAtoms.ReservedCompound77 : (TypeNameAtoms.ReservedCompound77=new Compound(((Sexp)TypeNameAtoms.RectangleShapeName),((Compound)new Compound(((Sexp)Compound.nil),((Compound)Compound.nil))))));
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
			// Follows the same caching pattern with its own static field; only the type name atom
			// differs.
			Compound args=((TypeNameAtoms.ReservedCompound78 != null) ? TypeNameAtoms.ReservedCompound78 : (TypeNameAtoms.ReservedCompound78=new Compound(((Sexp)TypeNameAtoms.OvalShapeName),((Compound)new Compound(((Sexp)Compound.nil),((Compound)Compound.nil))))));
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
			Flowable mappingTypes=((Flowable)env.lookupVariable(SymbolRegistry.PowerpacksMappingTypesSymbol));
			Compound args=((TypeNameAtoms.ReservedCompound79 != null) ? TypeNameAtoms.ReservedCompound79 : (TypeNameAtoms.ReservedCompound79=new Compound(((Sexp)TypeNameAtoms.BackStyleName),((Compound)new Compound(((Sexp)Compound.nil),((Compound)Compound.nil))))));
			return mappingTypes.apply(((Flowable)args),((Flowable)null),globals);	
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
			Flowable mappingTypes=((Flowable)env.lookupVariable(SymbolRegistry.PowerpacksMappingTypesSymbol));
			// The constructor comes from MUtils.the_sexecuting, called with ScConstructorSymbol
			// and the value bound to HelpersSymbol, rather than from a direct variable lookup.
			Flowable constructor=MUtils.the_sexecuting(((Flowable)SymbolRegistry.ScConstructorSymbol),((Flowable)env.lookupVariable(SymbolRegistry.HelpersSymbol)));
			Compound helperArgs=((TypeNameAtoms.ReservedCompound97 != null) ? TypeNameAtoms.ReservedCompound97 : (TypeNameAtoms.ReservedCompound97=new Compound(((Sexp)TypeNameAtoms.ShapeHelperName),((Compound)Compound.nil))));
			// The helper must exist before the mapping call, because it becomes part of that
			// call's argument list.
			Flowable helper=constructor.apply(((Flowable)helperArgs),((Flowable)null),globals);
			// This list is rebuilt on every call by chaining crossCons from Compound.nil, adding
			// the helper and then ShapeName. It is not cached, because it holds the helper that
			// was just created.
			return mappingTypes.apply(((Flowable)((Sexp)TypeNameAtoms.ShapeName).crossCons(helper.crossCons(((Flowable)Compound.nil)))),((Flowable)null),globals);	
		}
		public DigitTerm14(int cid,Environment env,Globals globals) :  base(env) {closureid=cid;}
 
		/// <summary>
		/// Dispatches on closureid. On a match, the body runs in env.adjoin of the head of the
		/// match result.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals) {
			Flowable res=null;
			
			Flowable t = null;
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
			// Reached only after a failed match. The call-operator symbol gives the empty stream,
			// other symbol atoms are returned as is, and anything else throws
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
		/// The copy keeps the clause number and binds to the given environment. Globals is passed
		/// as null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new DigitTerm14(closureid,env,null);
		}
		#endregion
	}
}

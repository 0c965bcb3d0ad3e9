/*
 * Closure atom with four operator bodies selected by closureid. Bodies 3 to 0 apply the procedure
 * variable to cached lists holding EmptyStringAtom and, in turn, Integer307Atom to Integer304Atom.
 * When arguments are passed, no body runs and apply maps exp: NilSymbol gives the empty stream,
 * other symbols pass through, and the rest throw.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.Closures5 {
	[Serializable] 
	public class StreamOperatorClosureC : ClosureAtom {
		/// <summary>
		/// Selected by closureid 3. It fetches the procedure variable from env and applies it to
		/// (EmptyStringAtom Integer307Atom) with a null expression, returning whatever the
		/// procedure yields.
		/// </summary>
		public Flowable RunFirstOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			// The static CompoundSlot15867 is filled on the first call, and later calls apply the
			// same stored list.
			if (AtomConstants.CompoundSlot15867 != null) 
				call = AtomConstants.CompoundSlot15867;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer307Atom, Compound.nil));
				AtomConstants.CompoundSlot15867 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunSecondOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5860 != null) 
				call = AtomConstants.CompoundSlot5860;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer306Atom, Compound.nil));
				AtomConstants.CompoundSlot5860 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunThirdOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot15855 != null) 
				call = AtomConstants.CompoundSlot15855;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer305Atom, Compound.nil));
				AtomConstants.CompoundSlot15855 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunFourthOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5850 != null) 
				call = AtomConstants.CompoundSlot5850;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer304Atom, Compound.nil));
				AtomConstants.CompoundSlot5850 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		/// <summary>
		/// Values outside 0 to 3 match no case, so apply returns null for them.
		/// </summary>
		public int closureid = 0;
		public StreamOperatorClosureC(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// body tracks the path: PairFrame.nil after an operator call, theEmptyStream when args was
		/// non-empty, and null when nothing matched.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable body = null;
			bool tempBool;
			switch (closureid)
			{
				case 3:
					// args equal to Compound.nil runs the operator in env extended by the head of
					// PairFrame.nil. Any other args only marks body.
					tempBool = (args != Compound.nil);
					if (!tempBool) {
						body = PairFrame.nil;
						result = RunFirstOperator((Environment) env.adjoin((Frame) (object) body.getHead()), globals);
					}
					else 
						body = KStream.theEmptyStream;

					break;
				case 2:
					tempBool = (args != Compound.nil);
					if (!tempBool) {
						body = PairFrame.nil;
						result = RunSecondOperator((Environment) env.adjoin((Frame) (object) body.getHead()), globals);
					}
					else 
						body = KStream.theEmptyStream;

					break;
				case 1:
					tempBool = (args != Compound.nil);
					if (!tempBool) {
						body = PairFrame.nil;
						result = RunThirdOperator((Environment) env.adjoin((Frame) (object) body.getHead()), globals);
					}
					else 
						body = KStream.theEmptyStream;

					break;
				case 0:
					tempBool = (args != Compound.nil);
					if (!tempBool) {
						body = PairFrame.nil;
						result = RunFourthOperator((Environment) env.adjoin((Frame) (object) body.getHead()), globals);
					}
					else 
						body = KStream.theEmptyStream;

					break;
				}
			// This runs only when arguments were given. For example, exp equal to NilSymbol yields
			// theEmptyStream here.
			tempBool = (body != KStream.theEmptyStream);
			if (!tempBool) {
				tempBool = (exp != SymbolTable4.NilSymbol);
				if (!tempBool) 
					result = KStream.theEmptyStream;
				else {
					// A non-nil SymbolAtom becomes the result itself, and every other kind of exp
					// throws OutOfTheLanguageException.
					tempBool = !(exp is SymbolAtom);
					if (!tempBool) 
						result = exp;
					else
						throw new OutOfTheLanguageException(exp);
				}

			}

			return result;
		}
		/// <summary>
		/// Returns a closure with the same closureid over the given environment. Null is passed for
		/// globals, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamOperatorClosureC(closureid, env, null);
		}
	}
}

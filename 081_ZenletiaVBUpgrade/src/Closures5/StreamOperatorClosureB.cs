/*
 * Closure atom that dispatches on closureid to one of four bodies. Each body applies the
 * environment's procedure variable to a lazily cached list pairing EmptyStringAtom with an integer
 * atom, from Integer311Atom down to Integer308Atom. Calls that carry arguments skip the bodies and
 * turn exp into the empty stream, itself, or an exception.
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
	public class StreamOperatorClosureB : ClosureAtom {
		/// <summary>
		/// Used when closureid is 3. It looks up the procedure variable in env and applies it to
		/// (EmptyStringAtom Integer311Atom), passing null as the expression.
		/// </summary>
		public Flowable RunFirstOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			// The list is built on the first call only and saved in the static CompoundSlot15889,
			// so every later call reuses that instance.
			if (AtomConstants.CompoundSlot15889 != null) 
				call = AtomConstants.CompoundSlot15889;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer311Atom, Compound.nil));
				AtomConstants.CompoundSlot15889 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunSecondOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5882 != null) 
				call = AtomConstants.CompoundSlot5882;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer310Atom, Compound.nil));
				AtomConstants.CompoundSlot5882 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunThirdOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot15877 != null) 
				call = AtomConstants.CompoundSlot15877;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer309Atom, Compound.nil));
				AtomConstants.CompoundSlot15877 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunFourthOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5872 != null) 
				call = AtomConstants.CompoundSlot5872;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer308Atom, Compound.nil));
				AtomConstants.CompoundSlot5872 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		/// <summary>
		/// apply has cases only for 0 to 3; any other value leaves the result null.
		/// </summary>
		public int closureid = 0;
		public StreamOperatorClosureB(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// body doubles as a path marker: PairFrame.nil means an operator ran, theEmptyStream means
		/// arguments were present, and null means no case matched.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable body = null;
			bool tempBool;
			switch (closureid)
			{
				case 3:
					// An operator runs only when args is Compound.nil, in an environment formed by
					// adjoining the head of PairFrame.nil to env.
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
			// This branch is entered only after non-empty arguments. If exp equals NilSymbol, the
			// result becomes theEmptyStream.
			tempBool = (body != KStream.theEmptyStream);
			if (!tempBool) {
				tempBool = (exp != SymbolTable4.NilSymbol);
				if (!tempBool) 
					result = KStream.theEmptyStream;
				else {
					// A symbol other than NilSymbol is returned unchanged, and anything that is
					// not a SymbolAtom raises OutOfTheLanguageException.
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
		/// Copies keep closureid but capture the new environment. The globals argument is null
		/// since the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamOperatorClosureB(closureid, env, null);
		}
	}
}

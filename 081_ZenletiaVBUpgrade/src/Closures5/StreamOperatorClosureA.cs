/*
 * Serializable closure atom whose apply runs one of four operator bodies, chosen by closureid.
 * With an empty argument list, the chosen body looks up the procedure variable in an extended
 * environment and applies it to a two-element call list built once and then kept in a static slot.
 * With arguments, exp decides the result instead.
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
	public class StreamOperatorClosureA : ClosureAtom {
		/// <summary>
		/// Runs for closureid 3. It applies the looked-up procedure to the list (EmptyStringAtom
		/// Integer315Atom) with a null expression and returns the procedure's result unchanged.
		/// </summary>
		public Flowable RunFirstOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			// The call list is created on first use and stored in the static CompoundSlot15911, so
			// every later call shares that one instance.
			if (AtomConstants.CompoundSlot15911 != null) 
				call = AtomConstants.CompoundSlot15911;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer315Atom, Compound.nil));
				AtomConstants.CompoundSlot15911 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunSecondOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5904 != null) 
				call = AtomConstants.CompoundSlot5904;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer314Atom, Compound.nil));
				AtomConstants.CompoundSlot5904 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunThirdOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot15899 != null) 
				call = AtomConstants.CompoundSlot15899;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer313Atom, Compound.nil));
				AtomConstants.CompoundSlot15899 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		public Flowable RunFourthOperator(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound call;
			if (AtomConstants.CompoundSlot5894 != null) 
				call = AtomConstants.CompoundSlot5894;
			else {
				call = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer312Atom, Compound.nil));
				AtomConstants.CompoundSlot5894 = call;
			} 
			return procedure.apply(call, null, globals);
		}
		/// <summary>
		/// Only the values 0 through 3 have a case in apply; any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		public StreamOperatorClosureA(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// body records which path ran: PairFrame.nil after an operator call, theEmptyStream when
		/// arguments were given, and null for an unmatched closureid.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable body = null;
			bool tempBool;
			switch (closureid)
			{
				case 3:
					// Only an empty argument list runs the operator. The new environment adjoins
					// the head of PairFrame.nil to the captured env.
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
			// This path is taken only when arguments were supplied. For example, if exp is
			// NilSymbol, the result is theEmptyStream.
			tempBool = (body != KStream.theEmptyStream);
			if (!tempBool) {
				tempBool = (exp != SymbolTable4.NilSymbol);
				if (!tempBool) 
					result = KStream.theEmptyStream;
				else {
					// Any other symbol is returned as is, and a non-symbol exp throws
					// OutOfTheLanguageException.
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
		/// Binds the same closureid to the given environment. Globals is passed as null because the
		/// constructor never stores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamOperatorClosureA(closureid, env, null);
		}
	}
}

/*
 * Three closure types map an integer id to one of four fixed calls on the procedure bound in the
 * environment. Each type's apply works the same way. When called with no arguments, it extends its
 * captured environment and runs the method chosen by closureid. That method looks up
 * ProcedureVariable and applies it to a two-element Compound built once and then held in a static
 * AtomConstants slot. When called with arguments, apply does not call the procedure; it returns
 * the empty stream for the nil symbol, returns any other symbol unchanged, and throws for anything
 * else.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	#region closures
	/// <summary>
	/// Closure whose four methods end in Pair. The constructor fixes the id, and getcopy keeps it
	/// when the closure is rebound to a new environment.
	/// </summary>
	[Serializable]
	public class StreamClosure:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 3 runs ApplyHeadPair, 2 ApplyTailPair, 1 ApplyRestPair and
		/// 0 ApplyLastPair. Any other value matches no case, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is accepted but not stored. Only env reaches the base class, where
		/// apply reads it back as this.env.
		/// </summary>
		public StreamClosure(int cid,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			:	base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// The result comes from one of two paths. If args is exactly Compound.nil, the id's method
		/// runs in an extended environment. Otherwise the fallback block at the end decides from
		/// exp alone. For example, with closureid 1 and args Compound.nil, ApplyRestPair is called,
		/// and its procedure result is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Records which path was taken. It holds PairFrame.nil when a method ran,
			// theEmptyStream when args was not nil, and stays null for an unknown id.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prenvs=null;
			switch(closureid){
				case 3:{
					// The == test compares references, so only the shared Compound.nil instance
					// counts as no arguments. A different empty-looking Compound object would take
					// the fallback path.
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// The head of PairFrame.nil, cast to Frame, is adjoined to the
							// captured environment. The method then looks up its procedure in that
							// new environment rather than in this.env directly.
							result=this.ApplyHeadPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						// With arguments present, no method is called, and this marker sends
						// control to the fallback block below.
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyTailPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyRestPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyLastPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// This block runs only for branches that stored theEmptyStream, which means args was
			// not nil. In that case exp alone decides the result.
			if(prenvs==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// NilSymbol is matched by reference first and maps to the empty stream, whatever
				// its type. Any other SymbolAtom is returned unchanged. Every other kind of exp,
				// including null, throws OutOfTheLanguageException.
				if(exp==SymbolTable4.NilSymbol){
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						result=exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// This is null when closureid is outside 0–3, because neither the switch nor the
			// fallback block assigns result.
			return result;
		}
		/// <summary>
		/// Returns a new closure with the same id bound to the given environment. The null globals
		/// is harmless because the constructor ignores that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Called from apply for id 3. The procedure comes from the environment that apply built,
		/// not from this.env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The argument list (EmptyStringAtom Integer39Atom) is built on the first call and
			// stored in a static slot. Later calls, from any instance, reuse that same Compound
			// object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14393 != null)c0=AtomConstants.CompoundSlot14393;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer39Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14393=c0;}
			// The exp argument is passed as null, so the callee receives only the cached argument
			// list. Whatever it returns goes straight back through apply.
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 2. It follows the same steps as ApplyHeadPair but uses its own cache slot and
		/// Integer38Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4386 != null)c0=AtomConstants.CompoundSlot4386;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer38Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4386=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 1. It uses CompoundSlot14381 and Integer37Atom, and is otherwise identical to the
		/// other Pair methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14381 != null)c0=AtomConstants.CompoundSlot14381;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer37Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14381=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 0. It uses CompoundSlot4376 and Integer36Atom as the second element of the argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLastPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4376 != null)c0=AtomConstants.CompoundSlot4376;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer36Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4376=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Closure with the same dispatch and fallback rules as StreamClosure, but its four methods end
	/// in List and use different cache slots and integer atoms.
	/// </summary>
	[Serializable]
	public class ListClosure2:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// 3 selects ApplyHeadList, 2 ApplyTailList, 1 ApplyRestList and 0 ApplyLastList. Any other
		/// value makes apply return null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only env is kept, through the base class; globals is discarded.
		/// </summary>
		public ListClosure2(int cid,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			:	base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// A method runs only when args is the Compound.nil instance. Otherwise exp is returned if
		/// it is a symbol, turned into the empty stream if it is NilSymbol, or rejected with
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prenvs=null;
			switch(closureid){
				case 3:{
					// This is a reference test against Compound.nil. Any other argument list skips
					// the method call.
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// The procedure is looked up in this.env extended by the head of
							// PairFrame.nil, cast to Frame.
							result=this.ApplyHeadList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyTailList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyRestList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyLastList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// Reached only when an else branch stored theEmptyStream, that is, when arguments were
			// supplied.
			if(prenvs==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp==SymbolTable4.NilSymbol){
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						result=exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Null when closureid is outside 0–3.
			return result;
		}
		/// <summary>
		/// Keeps closureid and swaps in the given environment. Later calls look up
		/// ProcedureVariable there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ListClosure2(this.closureid, env, null);
		}
		/// <summary>
		/// Id 3. It applies the procedure bound to ProcedureVariable to (EmptyStringAtom
		/// Integer35Atom).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// Lazily filled static cache. Once the slot is set, every ListClosure2 with id 3
			// passes the same Compound instance.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14371 != null)c0=AtomConstants.CompoundSlot14371;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer35Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14371=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 2, with slot CompoundSlot4364 and Integer34Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4364 != null)c0=AtomConstants.CompoundSlot4364;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer34Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4364=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 1, with slot CompoundSlot14359 and Integer33Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14359 != null)c0=AtomConstants.CompoundSlot14359;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer33Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14359=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 0, with slot CompoundSlot4354 and Integer32Atom. As in the other methods, exp is
		/// passed as null to the procedure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLastList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4354 != null)c0=AtomConstants.CompoundSlot4354;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer32Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4354=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	/// <summary>
	/// Closure with the same dispatch and fallback rules as the two classes above, but its four
	/// methods end in Frame and use Integer28Atom through Integer31Atom.
	/// </summary>
	[Serializable]
	public class FrameClosure:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// 3 selects ApplyHeadFrame, 2 ApplyTailFrame, 1 ApplyRestFrame and 0 ApplyLastFrame.
		/// Unmatched ids return null from apply.
		/// </summary>
		public int closureid=0;
		public FrameClosure(int cid,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			:	base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// For example, with closureid 0 and args Compound.nil, ApplyLastFrame runs. With closureid
		/// 0, non-nil args and exp equal to NilSymbol, theEmptyStream is returned without any
		/// procedure call.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prenvs=null;
			switch(closureid){
				case 3:{
					// Only the shared Compound.nil instance counts as no arguments.
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// Adjoining the frame gives the called method an environment in which
							// ProcedureVariable is resolved.
							result=this.ApplyHeadFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyTailFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyRestFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0:{
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						prenvs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result=this.ApplyLastFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)prenvs.getHead()), globals);
					}else{
						prenvs=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// The fallback is reached only through an else branch, which means arguments were
			// supplied. A non-symbol exp aborts with OutOfTheLanguageException.
			if(prenvs==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				if(exp==SymbolTable4.NilSymbol){
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						result=exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the id into a new instance on the given environment. The null globals is never
		/// stored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FrameClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Id 3. It applies the procedure to (EmptyStringAtom Integer31Atom), using slot
		/// CompoundSlot14349.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// Built only while the static slot is null. Afterwards, every call reuses the stored
			// Compound.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14349 != null)c0=AtomConstants.CompoundSlot14349;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer31Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14349=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 2, with slot CompoundSlot4342 and Integer30Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4342 != null)c0=AtomConstants.CompoundSlot4342;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer30Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4342=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 1, with slot CompoundSlot14337 and Integer29Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot14337 != null)c0=AtomConstants.CompoundSlot14337;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer29Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot14337=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 0, with slot CompoundSlot4332 and Integer28Atom. The procedure's result is returned
		/// unchanged through apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLastFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// First use stores the Compound in CompoundSlot4332, and every later ApplyLastFrame
			// call passes that same Compound object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c0;if(AtomConstants.CompoundSlot4332 != null)c0=AtomConstants.CompoundSlot4332;else {
			c0=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer28Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot4332=c0;}
			return arg0.apply(c0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
	#endregion
}

using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.IsolatedStorage;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures5
{
#if !(SILVER)
	[Serializable()] 
#endif
public class FirstAtomClosure : ClosureAtom
{
	
	public int closureid = 0;
	
	
	public FirstAtomClosure(int cid, Environment env, Globals globals) : 
			base(env)
	{
		closureid = cid;
	}
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable ret = null;
		switch (closureid)
		{
			case 3:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFirstAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 2:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithSecondAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 1:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithThirdAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 0:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFourthAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
		}
		if (ret == KStream.theEmptyStream)
		{
			if (!(exp == SymbolTable4.NilSymbol))
			{
				if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			else
			{
				result = KStream.theEmptyStream;
			}
		}
		return result;
	}
	
	
	public Flowable ApplyWithFirstAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14525 != null)
		{
			args = AtomConstants.CompoundSlot14525;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer63Atom, Compound.nil));
			AtomConstants.CompoundSlot14525 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithSecondAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4518 != null)
		{
			args = AtomConstants.CompoundSlot4518;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer62Atom, Compound.nil));
			AtomConstants.CompoundSlot4518 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithThirdAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14513 != null)
		{
			args = AtomConstants.CompoundSlot14513;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer61Atom, Compound.nil));
			AtomConstants.CompoundSlot14513 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithFourthAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4508 != null)
		{
			args = AtomConstants.CompoundSlot4508;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer60Atom, Compound.nil));
			AtomConstants.CompoundSlot4508 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public override ClosureAtom getcopy(Environment env)
	{
		return new FirstAtomClosure(this.closureid, env, null);
	}
}

#if !(SILVER)
	[Serializable()] 
#endif
public class SecondAtomClosure : ClosureAtom
{
	
	public int closureid = 0;
	
	
	public SecondAtomClosure(int cid, Environment env, Globals globals) : 
			base(env)
	{
		closureid = cid;
	}
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable ret = null;
		switch (closureid)
		{
			case 3:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFirstAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 2:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithSecondAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 1:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithThirdAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 0:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFourthAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
		}
		if (ret == KStream.theEmptyStream)
		{
			if (!(exp == SymbolTable4.NilSymbol))
			{
				if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			else
			{
				result = KStream.theEmptyStream;
			}
		}
		return result;
	}
	
	
	public Flowable ApplyWithFirstAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14503 != null)
		{
			args = AtomConstants.CompoundSlot14503;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer59Atom, Compound.nil));
			AtomConstants.CompoundSlot14503 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithSecondAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4496 != null)
		{
			args = AtomConstants.CompoundSlot4496;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer58Atom, Compound.nil));
			AtomConstants.CompoundSlot4496 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithThirdAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14491 != null)
		{
			args = AtomConstants.CompoundSlot14491;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer57Atom, Compound.nil));
			AtomConstants.CompoundSlot14491 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithFourthAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4486 != null)
		{
			args = AtomConstants.CompoundSlot4486;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer56Atom, Compound.nil));
			AtomConstants.CompoundSlot4486 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public override ClosureAtom getcopy(Environment env)
	{
		return new SecondAtomClosure(this.closureid, env, null);
	}
}

#if !(SILVER)
	[Serializable()] 
#endif
public class ThirdAtomClosure : ClosureAtom
{
	
	public int closureid = 0;
	
	
	public ThirdAtomClosure(int cid, Environment env, Globals globals) : 
			base(env)
	{
		closureid = cid;
	}
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable ret = null;
		switch (closureid)
		{
			case 3:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFirstAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 2:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithSecondAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 1:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithThirdAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
			case 0:
				if (args == Compound.nil)
				{
					ret = PairFrame.nil;
					result = ApplyWithFourthAtomPair(env.adjoin((Frame)(object)ret.getHead()), globals);
				}
				else
				{
					ret = KStream.theEmptyStream;
				}
				break;
		}
		if (ret == KStream.theEmptyStream)
		{
			if (!(exp == SymbolTable4.NilSymbol))
			{
				if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			else
			{
				result = KStream.theEmptyStream;
			}
		}
		return result;
	}
	
	
	public Flowable ApplyWithFirstAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14481 != null)
		{
			args = AtomConstants.CompoundSlot14481;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer55Atom, Compound.nil));
			AtomConstants.CompoundSlot14481 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithSecondAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4474 != null)
		{
			args = AtomConstants.CompoundSlot4474;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer54Atom, Compound.nil));
			AtomConstants.CompoundSlot4474 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithThirdAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot14469 != null)
		{
			args = AtomConstants.CompoundSlot14469;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer53Atom, Compound.nil));
			AtomConstants.CompoundSlot14469 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public Flowable ApplyWithFourthAtomPair(Environment env, Globals globals)
	{
		Flowable fun = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Compound args;
		if (AtomConstants.CompoundSlot4464 != null)
		{
			args = AtomConstants.CompoundSlot4464;
		}
		else
		{
			args = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer52Atom, Compound.nil));
			AtomConstants.CompoundSlot4464 = args;
		}
		return fun.apply(args, null, globals);
	}
	
	
	public override ClosureAtom getcopy(Environment env)
	{
		return new ThirdAtomClosure(this.closureid, env, null);
	}
}
}

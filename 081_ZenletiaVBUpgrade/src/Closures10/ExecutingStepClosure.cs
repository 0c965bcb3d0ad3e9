/*
 * Implements a closure whose behaviour is chosen by an integer id, where each id pairs an argument
 * matcher with a constructor call for one fixed type name. apply runs the matcher on the argument
 * list. A successful match yields a binding frame that is adjoined to the captured environment,
 * and the constructor then resolves a callable in that extended environment and applies it to a
 * cached one-element list holding the type name. A failed match falls back to a result derived
 * from the exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures10
{

	/// <summary>
	/// The environment is captured through base(env), and closureid picks the case in apply: 0
	/// Object, 1 Enumerator, 2 GroupBox, 3 Panel.
	/// </summary>
	[Serializable]
	public class ExecutingStepClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, since the test rejects nil and any list
		/// whose cdr is not nil. For (a) it returns a frame binding XSymbol to a. For () or (a b)
		/// it returns KStream.theEmptyStream, which apply reads as no match. The env and globals
		/// parameters are not read.
		/// </summary>
		public Flowable MatchPanelArgs(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			if ( !(exp == Compound.nil || (object) exp.cdr != (object) Compound.nil ))
			{
				binds = binds.addBinding(new Binding(SymbolRegistry.XSymbol,(Flowable) exp.car));
				return binds;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// env here is the captured environment already extended with the match frame, so the
		/// lookup of ConstructorKeyword sees those bindings first.
		/// </summary>
		public Flowable ConstructPanel(Environment env, Globals globals)
		{
			Flowable evcar1 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _this1;
			// The argument list is built on first use and kept in a static field of TypeNameAtoms,
			// so every later call, from any instance, passes the same Compound object.
			if (TypeNameAtoms.ReservedCompound107 != null)
				_this1 = TypeNameAtoms.ReservedCompound107;
			else
				_this1 = TypeNameAtoms.ReservedCompound107 = new Compound(TypeNameAtoms.PanelName, Compound.nil);
			return evcar1.apply(_this1, null, globals);
		}

		/// <summary>
		/// Same one-element rule as MatchPanelArgs: (a) binds XSymbol to a, and anything else gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchGroupBoxArgs(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			if ( !(exp == Compound.nil || (object) exp.cdr != (object) Compound.nil ))
			{
				binds = binds.addBinding(new Binding(SymbolRegistry.XSymbol,(Flowable) exp.car));
				return binds;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ConstructGroupBox(Environment env, Globals globals)
		{
			Flowable evcar1 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _this1;
			if (TypeNameAtoms.ReservedCompound108 != null)
				_this1 = TypeNameAtoms.ReservedCompound108;
			else
				_this1 = TypeNameAtoms.ReservedCompound108 = new Compound(TypeNameAtoms.GroupBoxName, Compound.nil);
			return evcar1.apply(_this1, null, globals);
		}

		public Flowable MatchEnumeratorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			if ( !(exp == Compound.nil || (object) exp.cdr != (object) Compound.nil ))
			{
				binds = binds.addBinding(new Binding(SymbolRegistry.XSymbol,(Flowable) exp.car));
				return binds;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The callable comes from MUtils.the_sexecuting applied to ScConstructorSymbol and the
		/// value bound to HelpersSymbol, rather than from the direct ConstructorKeyword lookup the
		/// other three constructors use.
		/// </summary>
		public Flowable ConstructEnumerator(Environment env, Globals globals)
		{
			Flowable evcar1 = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound _this1;
			if (TypeNameAtoms.ReservedCompound109 != null)
				_this1 = TypeNameAtoms.ReservedCompound109;
			else
				_this1 = TypeNameAtoms.ReservedCompound109 = new Compound(TypeNameAtoms.NestedControlEnumeratorName, Compound.nil);
			return evcar1.apply(_this1, null, globals);
		}

		public Flowable MatchObjectArgs(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			if ( !(exp == Compound.nil || (object) exp.cdr != (object) Compound.nil ))
			{
				binds = binds.addBinding(new Binding(SymbolRegistry.XSymbol,(Flowable) exp.car));
				return binds;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ConstructObject(Environment env, Globals globals)
		{
			Flowable evcar1 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound _this1;
			if (TypeNameAtoms.ReservedCompound110 != null)
				_this1 = TypeNameAtoms.ReservedCompound110;
			else
				_this1 = TypeNameAtoms.ReservedCompound110 = new Compound(TypeNameAtoms.SystemObjectName, Compound.nil);
			return evcar1.apply(_this1, null, globals);
		}

		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, so only the id and the environment define the
		/// closure.
		/// </summary>
		public ExecutingStepClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable evres = null;
			// Each case calls its constructor only when the matcher did not return the empty
			// stream. evres.getHead() is then the matcher's frame, cast to Frame so it can be
			// adjoined.
			switch (this.closureid) 
			{
				case 3:
					evres = MatchPanelArgs(args,this.env,globals);
					if (! ((object) evres == (object) KStream.theEmptyStream ))
					{
						res = ConstructPanel(this.env.adjoin((Frame)(object)evres.getHead()),globals);
					}
					break;
				case 2:
					evres = MatchGroupBoxArgs(args,this.env,globals);
					if (! ((object) evres == (object) KStream.theEmptyStream ))
					{
						res = ConstructGroupBox(this.env.adjoin((Frame)(object)evres.getHead()),globals);
					}
					break;
				case 1:
					evres = MatchEnumeratorArgs(args,this.env,globals);
					if (! ((object) evres == (object) KStream.theEmptyStream ))
					{
						res = ConstructEnumerator(this.env.adjoin((Frame)(object)evres.getHead()),globals);
					}
					break;
				case 0:
					evres = MatchObjectArgs(args,this.env,globals);
					if (! ((object) evres == (object) KStream.theEmptyStream ))
					{
						res = ConstructObject(this.env.adjoin((Frame)(object)evres.getHead()),globals);
					}
					break;
			}
			// The fallback order matters: the CallXOperatorSymbol object, compared by reference
			// and tested first, yields the empty stream. Any other SymbolAtom is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if ( ((object) evres == (object) KStream.theEmptyStream ))
			{
				if ((object) exp == (object) SymbolRegistry.CallXOperatorSymbol)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// A copy keeps the same closureid but captures the given environment. Passing null for
		/// globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExecutingStepClosure(closureid,env,null);
		}
	}
}

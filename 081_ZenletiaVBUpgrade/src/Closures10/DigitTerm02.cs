/*
 * Implements a compiled closure with four clauses selected by closureid, and all four clauses do
 * the same thing. Each accepts exactly one argument and binds it to X, then ignores it and applies
 * the constructor from the captured environment to a cached list holding the system object type
 * name. When the argument count is wrong, apply returns the empty stream or exp, or it throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Compiled mapping closure whose clauses each match a one element
	/// argument list and apply the constructor to the system object type name.
	/// </summary>
	[Serializable]
	public class DigitTerm02 : ClosureAtom
	{
	    /// <summary>
	    /// Chooses the clause in apply. Values other than 0 to 3 leave cursor null, so apply
	    /// returns null without reaching the fallback.
	    /// </summary>
	    public int closureid = 0;

		/// <summary>
		/// Only the environment and the clause id are kept; globals goes unused here, which lets
		/// getcopy pass null.
		/// </summary>
		public DigitTerm02(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
		{			
			closureid = cid;
		}


		/// <summary>
		/// Succeeds only for a one-element list: (a) yields a frame binding X to a, used directly
		/// as a one-frame stream, while () and (a b) give the empty stream.
		/// </summary>
		public Flowable MatchCase3 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

	/// <summary>
	/// The type-name list is created on first use and stored in a shared static field, so every
	/// clause here and in DigitTerm01 reuses the same Compound.
	/// </summary>
	public Flowable BodyCase3( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.ConstructorKeyword )
			    .apply ( ((TypeNameAtoms.ReservedCompound110 != null) ? TypeNameAtoms.ReservedCompound110 : TypeNameAtoms.ReservedCompound110 = new Compound ( TypeNameAtoms.SystemObjectName , Compound.nil )) , null , globals );
		}


		/// <summary>
		/// The same one-element test as MatchCase3; the X it binds is never read by BodyCase2.
		/// </summary>
		public Flowable MatchCase2 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

	public Flowable BodyCase2( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.ConstructorKeyword )
			    .apply ( ((TypeNameAtoms.ReservedCompound110 != null) ? TypeNameAtoms.ReservedCompound110 : TypeNameAtoms.ReservedCompound110 = new Compound ( TypeNameAtoms.SystemObjectName , Compound.nil )) , null , globals );
		}


		/// <summary>
		/// Identical to the other match cases; the body that follows reads none of the bindings.
		/// </summary>
		public Flowable MatchCase1 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

	public Flowable BodyCase1( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.ConstructorKeyword )
			    .apply ( ((TypeNameAtoms.ReservedCompound110 != null) ? TypeNameAtoms.ReservedCompound110 : TypeNameAtoms.ReservedCompound110 = new Compound ( TypeNameAtoms.SystemObjectName , Compound.nil )) , null , globals );
		}


		/// <summary>
		/// The same one-element test; clause 0 differs from the others only in its id.
		/// </summary>
		public Flowable MatchCase0 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

	public Flowable BodyCase0( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.ConstructorKeyword )
			    .apply ( ((TypeNameAtoms.ReservedCompound110 != null) ? TypeNameAtoms.ReservedCompound110 : TypeNameAtoms.ReservedCompound110 = new Compound ( TypeNameAtoms.SystemObjectName , Compound.nil )) , null , globals );
		}


		/// <summary>
		/// After a successful match, only its first frame is adjoined to the captured environment
		/// before the body runs, and the body's stream is returned as is.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, cursor = null;
			switch(closureid)
			{	
				case 3:
			    cursor = MatchCase3 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase3 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
				case 2:
			    cursor = MatchCase2 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase2 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
				case 1:
			    cursor = MatchCase1 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase1 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
				case 0:
			    cursor = MatchCase0 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase0 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
			}
           			
			// Reached only when the chosen clause rejected the arguments. Under the call-x
			// operator this gives the empty stream; otherwise a symbol exp is handed back and
			// anything else raises OutOfTheLanguageException.
			if (cursor == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				  	result = KStream.theEmptyStream;
				else	
				if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
			}

			return result;
		}


		/// <summary>
		/// Keeps the clause id and swaps in the given environment; the null globals is safe because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new DigitTerm02 ( closureid , env, null );
		}
	}
}

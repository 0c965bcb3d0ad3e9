/*
 * Runs a runtime closure with four bodies chosen by its numeric id. Each body is reached only when
 * the closure is called with exactly one argument, which is bound to X in a frame over the
 * captured environment. Three bodies build a value from a cached one-element list holding a
 * type-name atom. They pass it to either the environment's constructor value or the ScConstructor
 * method of the helpers object. The fourth body calls the short-keyword value with no arguments.
 * For any other argument shape, the expression that apply receives decides the result.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;


namespace Zenletia.VBUpgrade.Closures10
{
	[Serializable]
	public class SequenceAtom : ClosureAtom
	{
		
		/// <summary>
		/// Selects the bind/body pair in apply. Only 0 through 3 are handled, and getcopy keeps the
		/// id in copies.
		/// </summary>
		public int closureid = 0;
		
		public SequenceAtom(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// An id outside 0–3 leaves both locals null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable statement = null;
			Flowable tempResult = null;
			switch (this.closureid)
			{
				case 3:
					tempResult = this.BindHeadArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						// The body runs in the captured environment extended by the frame that
						// holds X.
						statement = this.ApplyHeadBranch(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 2:
					tempResult = this.BindTailArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.ApplyTailStep(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 1:
					tempResult = this.BindRestArgs(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.InvokeWithoutArgs(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 0:
					tempResult = this.BindAllArgs(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.ApplyDefaultStep(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
			}
			// On a shape mismatch, the call-X operator symbol (matched by reference) gives the
			// empty stream. Any other symbol is returned unchanged, and a non-symbol throws.
			if ((tempResult == KStream.theEmptyStream))
			{
				if ((((object)(exp)) == ((object)(SymbolRegistry.CallXOperatorSymbol))))
				{
					statement = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						statement = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return statement;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new SequenceAtom(closureid, env, null);
		}
		
		/// <summary>
		/// For (a) this binds X to a. For () or (a b) it returns the empty stream, which apply
		/// reads as no match. The other bind methods use the same rule.
		/// </summary>
		public Flowable BindHeadArg(Compound exp, 
						Environment env, 
						Globals globals)
		{
			Frame tempFrame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil)))
			{
				tempFrame = tempFrame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
				return tempFrame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyHeadBranch(Environment env, 
						Globals globals)
		{
			Flowable derefVar257 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound tempArray258;
			// This list is built on first use and stored in a shared TypeNameAtoms field, so every
			// instance reuses it. The later branches do the same with their own fields.
			if ((TypeNameAtoms.ReservedCompound100 != null))
			{
				tempArray258 = TypeNameAtoms.ReservedCompound100;
			}
			else
			{
				tempArray258 = new Compound(((Sexp)(TypeNameAtoms.ControlName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound100 = tempArray258;
			}
			return derefVar257.apply(tempArray258, null, globals);
		}
		
		public Flowable BindTailArg(Compound exp, 
						Environment env, 
						Globals globals)
		{
			Frame tempFrame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil)))
			{
				tempFrame = tempFrame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
				return tempFrame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyTailStep(Environment env, 
						Globals globals)
		{
			// Unlike the other bodies, this one looks up the helpers object and selects its
			// ScConstructor method rather than the environment's constructor value.
			Flowable derefVar259 = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
			Compound tempArray279;
			if ((TypeNameAtoms.ReservedCompound26 != null))
			{
				tempArray279 = TypeNameAtoms.ReservedCompound26;
			}
			else
			{
				tempArray279 = new Compound(((Sexp)(TypeNameAtoms.ScaleModeConstantsName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound26 = tempArray279;
			}
			return derefVar259.apply(tempArray279, null, globals);
		}
		
		public Flowable BindRestArgs(Compound exp, 
						Environment env, 
						Globals globals)
		{
			Frame tempFrame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil)))
			{
				tempFrame = tempFrame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
				return tempFrame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable InvokeWithoutArgs(Environment env, 
						Globals globals)
		{
			// Passes an empty argument list, so nothing from the call reaches the short-keyword
			// value.
			return env.lookupVariable(SymbolRegistry.ShortKeyword).apply(((Compound)(Compound.nil)), null, globals);
		}
		
		public Flowable BindAllArgs(Compound exp, 
						Environment env, 
						Globals globals)
		{
			Frame tempFrame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil)))
			{
				tempFrame = tempFrame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
				return tempFrame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyDefaultStep(Environment env, 
						Globals globals)
		{
			Flowable derefVar260 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound tempArray281;
			if ((TypeNameAtoms.ReservedCompound27 != null))
			{
				tempArray281 = TypeNameAtoms.ReservedCompound27;
			}
			else
			{
				tempArray281 = new Compound(((Sexp)(TypeNameAtoms.CopyPixelOperationName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound27 = tempArray281;
			}
			return derefVar260.apply(tempArray281, null, globals);
		}
	}
}

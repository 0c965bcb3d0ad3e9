/*
 * Runs one runtime closure whose behavior is picked by a numeric id. Each of the four ids accepts
 * only a one-element argument list, binds that element to X in a frame over the captured
 * environment, and runs a fixed body there. Three bodies apply the environment's constructor value
 * to a cached list holding a type-name atom. The fourth asks the feature manager about two
 * features and builds a value only when both are off. That query runs through stream flatmaps that
 * re-enter the closure via call, carrying env and globals in a state array.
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
	public class ConditionalAtom : ClosureAtom
	{
		
		/// <summary>
		/// Chooses which bind/body pair apply runs. Only 0 through 3 are handled, and getcopy
		/// carries the id into copies.
		/// </summary>
		public int closureid = 0;
		
		public ConditionalAtom(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// An id outside 0–3 leaves both locals null, so null is returned and the fallback below is
		/// skipped.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable statement = null;
			Flowable tempResult = null;
			switch (this.closureid)
			{
				case 3:
					tempResult = this.BindSingleArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						// The head of the bind result is used as the frame, so the body runs in
						// the captured environment extended with X, not in the caller's
						// environment.
						statement = this.ReduceCondition(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 2:
					tempResult = this.BindFirstArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.ApplyFirstBranch(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 1:
					tempResult = this.BindSecondArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.ApplySecondBranch(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
				case 0:
					tempResult = this.BindThirdArg(args, this.env, globals);
					if ((tempResult != KStream.theEmptyStream))
					{
						statement = this.ApplyThirdBranch(this.env.adjoin(((Frame)(tempResult.getHead()))), globals);
					}
					break;
			}
			// This branch is reached on a shape mismatch such as () or (a b). The call-X operator
			// symbol, compared by reference, yields the empty stream. Any other symbol is returned
			// unchanged, and a non-symbol is rejected.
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
		
		/// <summary>
		/// Keeps the same id but captures a different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalAtom(closureid, env, null);
		}
		
		/// <summary>
		/// For (a) this returns a frame binding X to a. For () or (a b) it returns the empty
		/// stream, which apply treats as no match. The other three bind methods follow the same
		/// rule.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, 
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
		
		public Flowable ReduceCondition(Environment env, 
						Globals globals)
		{
			// The feature value is consed onto nil to form the one-element argument list for the
			// manager's IsFeatureOn method.
			Flowable test = MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.AdoCommonFeature).crossCons(((Flowable)(Compound.nil))), null, globals);
			Flowable negated;
			// Label 1 sends each answer to ApplyWhenTrue, which also queries the second feature
			// when the first is off. The head of the result is therefore FALSE only when both
			// features are off.
			if ((test.flatmap(new GenericInternalFunction(this, 1, new object[] {
							env, 
							globals})).getHead() != Globals.FALSE))
			{
				negated = Globals.FALSE;
			}
			else
			{
				negated = Globals.TRUE;
			}
			Flowable res;
			// If both features are off, negated becomes TRUE and the enum type is built. If either
			// feature is on, negated is FALSE and an empty list is returned.
			if ((negated.getHead() != Globals.FALSE))
			{
				Flowable derefVar247 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
				Compound derefVar250;
				// The argument list is built once and stored in a shared TypeNameAtoms field, so
				// later calls from any instance reuse it.
				if ((TypeNameAtoms.ReservedCompound22 != null))
				{
					derefVar250 = TypeNameAtoms.ReservedCompound22;
				}
				else
				{
					derefVar250 = new Compound(((Sexp)(TypeNameAtoms.AdodbConnectStringTypeEnumName)), ((Compound)(Compound.nil)));
					TypeNameAtoms.ReservedCompound22 = derefVar250;
				}
				res = derefVar247.apply(derefVar250, null, globals);
			}
			else
			{
				res = Compound.nil;
			}
			return res;
		}
		
		public Flowable BindFirstArg(Compound exp, 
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
		
		/// <summary>
		/// Applies the constructor value to a cached list holding Vb6AdodcOrientationEnumName. The
		/// second and third branches do the same with their own atoms and cache fields.
		/// </summary>
		public Flowable ApplyFirstBranch(Environment env, 
						Globals globals)
		{
			Flowable derefVar245 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound tempArray246;
			if ((TypeNameAtoms.ReservedCompound23 != null))
			{
				tempArray246 = TypeNameAtoms.ReservedCompound23;
			}
			else
			{
				tempArray246 = new Compound(((Sexp)(TypeNameAtoms.Vb6AdodcOrientationEnumName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound23 = tempArray246;
			}
			return derefVar245.apply(tempArray246, null, globals);
		}
		
		public Flowable BindSecondArg(Compound exp, 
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
		
		public Flowable ApplySecondBranch(Environment env, 
						Globals globals)
		{
			Flowable derefVar251 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound tempArray252;
			if ((TypeNameAtoms.ReservedCompound24 != null))
			{
				tempArray252 = TypeNameAtoms.ReservedCompound24;
			}
			else
			{
				tempArray252 = new Compound(((Sexp)(TypeNameAtoms.Vb6AdodcEofActionEnumName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound24 = tempArray252;
			}
			return derefVar251.apply(tempArray252, null, globals);
		}
		
		public Flowable BindThirdArg(Compound exp, 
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
		
		public Flowable ApplyThirdBranch(Environment env, 
						Globals globals)
		{
			Flowable derefVar253 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound tempArray254;
			if ((TypeNameAtoms.ReservedCompound25 != null))
			{
				tempArray254 = TypeNameAtoms.ReservedCompound25;
			}
			else
			{
				tempArray254 = new Compound(((Sexp)(TypeNameAtoms.Vb6AdodcBofActionEnumName)), ((Compound)(Compound.nil)));
				TypeNameAtoms.ReservedCompound25 = tempArray254;
			}
			return derefVar253.apply(tempArray254, null, globals);
		}
		
		/// <summary>
		/// This is where the GenericInternalFunction callbacks re-enter the closure: label 1
		/// continues the feature test and label 0 finishes it. state[0] is env and state[1] is
		/// globals, matching the arrays built by the callers. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable tempStream = null;
			switch (label)
			{
				case 1:
					tempStream = this.ApplyWhenTrue(arg, ((Environment)(state[0])), ((Globals)(state[1])));
					break;
				case 0:
					tempStream = this.ResolveConstant(arg, ((Environment)(state[0])), ((Globals)(state[1])));
					break;
			}
			return tempStream;
		}
		
		/// <summary>
		/// A symbolic answer cannot be reduced to a constant and throws. FALSE, meaning the first
		/// feature is off, triggers the AdoDbFeature query, whose answers go through label 0. Any
		/// other constant passes through as true.
		/// </summary>
		public Flowable ApplyWhenTrue(Sexp arg, 
						Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				Flowable test = MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.AdoDbFeature).crossCons(((Flowable)(Compound.nil))), null, globals);
				return test.flatmap(new GenericInternalFunction(this, 0, new object[] {
							env, 
							globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// This is the final step for the second feature's answer. It rejects symbolic values and
		/// returns FALSE or any other constant unchanged.
		/// </summary>
		public Flowable ResolveConstant(Sexp arg, 
						Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return arg;
		}
	}
}

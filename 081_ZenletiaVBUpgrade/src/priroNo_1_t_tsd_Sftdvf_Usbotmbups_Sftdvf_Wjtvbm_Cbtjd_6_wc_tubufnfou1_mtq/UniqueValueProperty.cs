/*
 * Defines two pattern properties, and each constructor registers its instance in the given
 * environment under its own type symbol. Both accept only expressions that AMHelper.isType reports
 * as RescueErrorHandlingStatement, and both answer theEmptyStream on failure. TypeCheckProperty
 * stops at the type test. UniqueValueProperty also binds the expression to Stat, evaluates HasEwi
 * on it through CheckNotDuplicate, and keeps the frame only when HasEwi's head is FALSE.
 */
using System;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	
	[Serializable()]
	public class UniqueValueProperty:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		/// <summary>
		/// An empty input returns before the environment is extended. A singleton check result is
		/// tested directly. A longer stream is flatmapped through call label 0, which carries
		/// matchresult in its state array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p;
			
			if (object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			p = null;
			
			// The cast through object treats the incoming Flowable as the Frame from BindIfType,
			// so the lookup in CheckNotDuplicate can see Stat.
			p = CheckNotDuplicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult), globals);
			
			if (object.ReferenceEquals(p, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				p = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (p.isSingletonStream())
			{
				// A value other than FALSE counts as a pass and returns the original frame, not
				// the check value.
				if ((object) p != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					p = matchresult;
				else
					p = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				p = p.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[]{matchresult}));
			
			return p;
		}
		
		/// <summary>
		/// Inverts the head of HasEwi applied to Stat: a non-FALSE head gives FALSE, and FALSE
		/// gives TRUE. Stat must already be bound in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotDuplicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSyntaxSymbols.HasEwi, env.lookupVariable(VbSyntaxSymbols.Stat)).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Returns a frame so the Stat binding reaches FilterMatches. A type mismatch returns
		/// theEmptyStream, which FilterMatches tests by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSyntaxSymbols.RescueErrorHandlingStatement, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Label 0 maps each non-FALSE element to the frame in state[0] and each FALSE element to
		/// theEmptyStream. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable somenewStream = null;
			switch (label)
			{
				
				case  0: 
					if ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						somenewStream = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			return somenewStream;
		}
		
		public UniqueValueProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.ErrorHandlingStatementWithoutEwi;
			
			this.env.defineVariable(VbSyntaxSymbols.ErrorHandlingStatementWithoutEwi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Matching starts from the empty frame, so a successful match carries only the Stat
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			result = FilterMatches(BindIfType(exp, cframe, env, globals), env, globals);
			
			return result;
		}
	}
	
	[Serializable()]
	public class TypeCheckProperty:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		public TypeCheckProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.RescueVbStatement;
			
			this.env.defineVariable(VbSyntaxSymbols.RescueVbStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
		}
		
		/// <summary>
		/// Binds nothing: a RescueErrorHandlingStatement yields the empty frame PairFrame.nil, and
		/// any other expression yields theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSyntaxSymbols.RescueErrorHandlingStatement, exp, env, globals))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				result = cframe;
			
			return result;
		}
	}
}

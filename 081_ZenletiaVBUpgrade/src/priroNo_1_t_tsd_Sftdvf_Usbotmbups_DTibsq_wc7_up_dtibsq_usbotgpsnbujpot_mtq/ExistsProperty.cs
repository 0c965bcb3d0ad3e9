/*
 * Matches one expression that is a number at least zero and yields a frame binding ValueName to
 * it. smatch starts from the empty PairFrame. BindIfType checks the type and adds the binding,
 * then FilterMatches runs (>= value 0) in an environment extended with that frame. A non-number, a
 * negative number or a FALSE from the predicate gives the empty stream. The constructor registers
 * the instance in the given environment under PPositiveLiteral, which is also its type.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	[System.Serializable()]
	public class ExistsProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// matchresult is what BindIfType returns: either the empty stream or a frame with one
		/// binding, which is why it can be cast to Frame below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable @matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result;
			if (!((@matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				@result = null;
				// The frame is adjoined so that the predicate's lookup of ValueName finds the
				// matched number. Example: exp 5 gives (>= 5 0), which is not FALSE, so the frame
				// itself is returned; exp -2 gives FALSE and so the empty stream.
				@result = ApplyPredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (@matchresult))), globals);
				if ((@result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					@result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (@result.isSingletonStream())
					{
						if ((@result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							@result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							@result = @matchresult;
						}
					}
					else
					{
						// A result with more than one element is filtered element by element
						// through call with label 0, which keeps the stored frame for each
						// non-FALSE element and gives the empty stream for FALSE.
						@result = @result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {@matchresult}));
					}
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return @result;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the argument list (value 0) with crossCons ending in Compound.nil, then
			// applies whatever GreaterEqual is bound to in env, so rebinding that symbol changes
			// the test.
			return env.lookupVariable(TransformationSymbols.GreaterEqual).apply(env.lookupVariable(TransformationSymbols.ValueName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (KnownAtoms.ZeroInteger)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only expressions of type RNumber get bound; anything else fails here, before the
			// predicate runs.
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformationSymbols.RNumber, exp, env, globals))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ValueName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
				{
					// Label 0 is the only label this class uses; state[0] is the frame captured in
					// FilterMatches. Any other label returns null.
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			return result;
		}
		
		public ExistsProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base()
		{
			this.env = e;
			this.globals = g;
			this.type = TransformationSymbols.PPositiveLiteral;
			// Constructing an instance also binds PPositiveLiteral in e to it.
			this.env.defineVariable(TransformationSymbols.PPositiveLiteral, this);
		}
		
		// Smatch expression
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result = null;
			var frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			@result = this.FilterMatches( this.BindIfType(exp, frame, env, globals), env, globals);
			return @result;
		}
	}
}

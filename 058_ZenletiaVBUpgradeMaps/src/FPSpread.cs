using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using STATIC = Zenletia.VBUpgrade.Maps.xxxx;

namespace Zenletia.VBUpgrade.Maps 
{
/// <summary>
/// Handler for the DataColConfig event.
/// </summary>
	[System.Serializable()]
	public class FPSpread_vaSpread_DataColConfig : ClosureAtom 
	{

		public FPSpread_vaSpread_DataColConfig(Environment env) : base(env) 
		{
		}

		/// <summary>
		/// Lambda closure apply.
		/// </summary>
		/// <param name="args">The input argumets for the closure.</param>
		/// <param name="exp">The input stream for the closure.</param>
		/// <param name="globals">The global closure table.</param>
		/// <returns>The resulting evaluation stream.</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment matchedEnv = null;
			// Binds the incoming arguments to the pattern variable; the following method reads its
			// head as the expression to classify.
			matchedEnv = MUtils.mmpat(STATIC.z14327, args, env);
			return z14427(matchedEnv, globals);
		}

		/// <summary>
		/// Returning lambda implementation, when clause level 0.
		/// </summary>
		/// <param name="env">The closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14427(Environment env, Globals globals) 
		{
			// Only the head of the bound value is matched; any further elements are ignored here.
			Sexp exp = env.lookupVariable(STATIC.z14327).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Match order matters: the first functor is always tried before the second, so an
			// expression matching both takes the first rewrite.
			if((result = z14429(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				// The first pattern's frame is adjoined so the looked-up closure sees its
				// bindings; the rewrite passes the target event name, sender type "object" and
				// args type DataColumnConfigureEventArgs, and no handler type, unlike the
				// double-click rewrite.
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4334)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("DataColumnConfigure"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("object"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("FarPoint.Win.Spread.DataColumnConfigureEventArgs"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4430)).crossCons(
					(Flowable)Compound.nil))))),null ,globals);
			}
			// Tried only when the first functor did not match; the same env is reused because the
			// first match's frame was never adjoined on failure.
			if((result = m4432(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				// The second rewrite passes only the event name and one static value, with no
				// sender, argument or handler types.
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.z14339)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("DataColumnConfigure"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4340)).crossCons(
					(Flowable)Compound.nil))),null ,globals);
			}
			// Neither functor matched: the empty compound is returned so the caller sees no
			// rewrite, and the result assignment has no effect after this point.
			result = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		///  Method to match the expression against the second pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4432(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// A non-null result means the expression is headed by the second functor; the check's
			// return value replaces exp so the cdr below is its argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4338)) != null) 
			{
				return z14431(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14431(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// A match requires the functor to carry no arguments; any trailing argument makes this
			// pattern fail with the empty stream.
			if(exp == Compound.nil) 
			{
				// The unchanged frame is returned because these patterns bind no variables; an
				// empty frame still counts as success, as it differs from the empty stream.
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to match the expression against the first pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14429(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// A non-null result means the expression is headed by the first functor.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4332)) != null) 
			{
				return m4428(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4428(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if(exp == Compound.nil) 
			{
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Handler for the DblClick event.
/// </summary>
	[System.Serializable()]
	public class FPSpread_vaSpread_DblClick : ClosureAtom 
	{

		public FPSpread_vaSpread_DblClick(Environment env) : base(env) 
		{
		}

		/// <summary>
		/// Lambda closure apply.
		/// </summary>
		/// <param name="args">The input argumets for the closure.</param>
		/// <param name="exp">The input stream for the closure.</param>
		/// <param name="globals">The global closure table.</param>
		/// <returns>The resulting evaluation stream.</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(STATIC.z14327, args, env);
			return z14437(matchedEnv, globals);
		}

		/// <summary>
		/// Returning lambda implementation, when clause level 0.
		/// </summary>
		/// <param name="env">The closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14437(Environment env, Globals globals) 
		{
			Sexp exp = env.lookupVariable(STATIC.z14327).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = z14439(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				// The double-click rewrite is the only one of the three that also names a handler
				// type, CellClickEventHandler, alongside the CellClickEventArgs argument type.
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4380)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("CellDoubleClick"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("object"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("FarPoint.Win.Spread.CellClickEventArgs"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("FarPoint.Win.Spread.CellClickEventHandler"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.z14369)).crossCons(
					(Flowable)Compound.nil)))))),null ,globals);
			}
			// Reached only if the first functor failed; same fallback order as the other event
			// classes.
			if((result = z14441(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				// The second rewrite passes only the new event name and one static value.
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.z14339)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("CellDoubleClick"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4384)).crossCons(
					(Flowable)Compound.nil))),null ,globals);
			}
			// No functor matched, so no rewrite is produced.
			result = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		///  Method to match the expression against the second pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14441(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4338)) != null) 
			{
				return m4440(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4440(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Any argument after the functor makes the match fail.
			if(exp == Compound.nil) 
			{
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to match the expression against the first pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14439(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4332)) != null) 
			{
				return m4438(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4438(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if(exp == Compound.nil) 
			{
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Handler for the EditChange event.
/// </summary>
	[System.Serializable()]
	public class FPSpread_vaSpread_EditChange : ClosureAtom 
	{

		public FPSpread_vaSpread_EditChange(Environment env) : base(env) 
		{
		}

		/// <summary>
		/// Lambda closure apply.
		/// </summary>
		/// <param name="args">The input argumets for the closure.</param>
		/// <param name="exp">The input stream for the closure.</param>
		/// <param name="globals">The global closure table.</param>
		/// <returns>The resulting evaluation stream.</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(STATIC.z14327, args, env);
			return m4446(matchedEnv, globals);
		}

		/// <summary>
		/// Returning lambda implementation, when clause level 0.
		/// </summary>
		/// <param name="env">The closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4446(Environment env, Globals globals) 
		{
			Sexp exp = env.lookupVariable(STATIC.z14327).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = m4448(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				// The edit-change rewrite keeps the event name unchanged and supplies sender type
				// "object" and EditorNotifyEventArgs, without a handler type.
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4334)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("EditChange"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("object"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("FarPoint.Win.Spread.EditorNotifyEventArgs"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.z14411)).crossCons(
					(Flowable)Compound.nil))))),null ,globals);
			}
			// Tried only after the first functor fails.
			if((result = m4450(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// *** Optimizing the enviroment pop ***	
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(STATIC.z14333).apply(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.z14339)).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)new StringAtom("EditChange"))).crossCons(
					((Sexp)new QuotedAtom(
					(Sexp)STATIC.m4340)).crossCons(
					(Flowable)Compound.nil))),null ,globals);
			}
			// No functor matched: the empty compound signals no rewrite.
			result = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		///  Method to match the expression against the second pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4450(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4338)) != null) 
			{
				return z14449(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14449(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// A match requires the functor to appear with no arguments.
			if(exp == Compound.nil) 
			{
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to match the expression against the first pattern functor.
		/// </summary>
		/// <param name="exp">The expression to match.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable m4448(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)STATIC.m4332)) != null) 
			{
				return z14447(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		///  Method to check that no arguments follow the functor.
		/// </summary>
		/// <param name="exp">The remaining arguments.</param>
		/// <param name="cframe">The current closure frame.</param>
		/// <param name="env">The current closure environment.</param>
		/// <param name="globals">The current closure global table.</param>
		/// <returns>the resulting value expression.</returns>
		public Flowable z14447(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Trailing arguments make this match fail; an empty remainder returns the unchanged
			// frame as success.
			if(exp == Compound.nil) 
			{
				return (Flowable)cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}

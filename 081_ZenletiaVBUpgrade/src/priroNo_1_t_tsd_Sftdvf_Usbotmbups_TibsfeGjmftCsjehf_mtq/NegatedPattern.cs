/*
 * Matches a single expression when it passes an AMHelper type test and the IsInsideCall check run
 * on it yields FALSE. smatch starts from an empty frame, and BindMatch binds IdRef to the
 * expression. ApplyNegation then evaluates CheckNotMatched in the environment extended by that
 * frame, and keeps the frame only where the inverted check holds. The constructor records the
 * environment and globals and registers the instance in that environment, so the pattern can be
 * reached by symbol once built.
 */
#pragma warning disable 109

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
 using Zenletia.Kablok.Runtime;
 using Zenletia.Kablok.Runtime.evaluator.streams;
 using Zenletia.Kablok.Runtime.parser.sexpressions;
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
 using Zenletia.Kablok.Runtime.evaluator.environments;
 using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
 using Zenletia.Kablok.Runtime.utils;
 using Zenletia.Kablok.Runtime.matcher;
 

	[System.Serializable]
	public class NegatedPattern:Property
	{
		/// <summary>
		/// Turns the frame from BindMatch into the final result. An empty stream passes straight
		/// through. Otherwise the frame is adjoined to env so CheckNotMatched can look up IdRef,
		/// and its answer decides whether the original frame survives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegation(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal = null;

		// The cast assumes any non-empty matchresult is the Frame that BindMatch returns.
		returnVal = CheckNotMatched(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

		if (returnVal == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else if (returnVal.isSingletonStream())
		{
			// A single answer is judged directly: anything other than FALSE keeps matchresult, and
			// FALSE drops it.
			if (returnVal != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				returnVal = matchresult;
			}
			else
			{
				returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		else
		{
			// For a multi-valued answer, call label 0 repeats the same test per element, with
			// matchresult carried in the state array.
			returnVal = returnVal.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
		}

		return returnVal;

		}
		
		/// <summary>
		/// Inverts the IsInsideCall test on the value bound to IdRef: a head other than FALSE gives
		/// FALSE, and FALSE gives TRUE. For example, a head of TRUE yields FALSE here, so
		/// ApplyNegation returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsInsideCall, env.lookupVariable(SymbolCatalog.IdRef)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

			return returnVal;
		}

		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects expressions outside the InconsistentIdFromSharedFileUpgrade type before
			// anything is bound.
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp));
			return cframe;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{ 
			 Flowable returnVal = null;
		    switch(label)
		    {
		
				case 0 : 
			{
				// Mirrors the singleton branch of ApplyNegation, where state[0] is the frame to
				// keep.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return (returnVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		    }
		    return returnVal;
		}
		public NegatedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{env = e;
globals = g;
this.type = SymbolCatalog.InconsistentExpressionFromSharedFile;

		            // Registers under InconsistentExpressionFromSharedFile, the same symbol the
		            // SegmentPattern constructor uses.
		            env.defineVariable(SymbolCatalog.InconsistentExpressionFromSharedFile, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal = null;
		    // Each match starts from the empty frame, so bindings from one smatch call do not
		    // carry into the next.
		    Frame topframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		   returnVal = ApplyNegation(
		   BindMatch(
		   exp,
		   topframe,
		   env,
		   globals),
		   env,
		   globals);
   
		   return returnVal;
		}
		
	}
	
}
#pragma warning restore 109

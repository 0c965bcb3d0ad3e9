/*
 * Implements four compiled rules as one closure type. The closureid given at construction decides
 * which rule apply runs. Each rule first matches the argument list into a frame of bindings, then
 * evaluates its body in the closure's environment extended with that frame; when matching fails,
 * apply falls back on its exp argument. Rule 3 is the largest: it scans a string value character
 * by character for one constant, binding the characters before and after each occurrence as
 * segments, and then either takes a simpler path or rewrites through a chain of environment calls.
 * Deferred work, both the lazy continuation of a scan and the per-solution steps of flatmap, comes
 * back through call, keyed by an integer label.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	/// <summary>
	/// Serializable closure whose rule bodies are the BindArgsN/EvaluateN pairs below; apply picks
	/// the pair from closureid.
	/// </summary>
	[System.Serializable]
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches rule 3's argument list: only a list of exactly two elements succeeds, binding
		/// the first to z166113 and the second to z165827 in a fresh frame. Any other length yields
		/// theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == ( int ) ( 2 ) )
			{
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.z166113 , exp.car ));
				exp = exp.cdr;
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.z165827 , exp.car ));
				exp = exp.cdr;
				// The frame itself is returned as the Flowable; apply recovers it with getHead
				// before adjoining it to the environment.
				return bframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 3, run with z166113 and z165827 bound. The tests are tried in order and the
		/// first that holds picks the result, so reordering them changes which input takes which
		/// path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
			// First test: when m66168's head is FALSE the test is FALSE without evaluating the
			// rest. Otherwise z165439 is applied to the constant z166165 and to m66166's result on
			// two values: the zero-argument call obtained from the_sexecuting for m66164 on
			// z166113, and z166167 applied to z165827. On success the result is m66162 applied to
			// z166163 of that same zero-argument call; otherwise ContainsSeparator decides whether
			// SplitAndRewrite runs.
			if ( ( env.lookupVariable ( Symbols.m66168 ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable ( Symbols.z165439 ).apply ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.z166165 )).crossCons ( env.lookupVariable ( Symbols.m66166 ).apply ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m66164 , env.lookupVariable ( Symbols.z166113 ) ).apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( env.lookupVariable ( Symbols.z166167 ).apply ( env.lookupVariable ( Symbols.z165827 ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , null , globals ) ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				a = env.lookupVariable ( Symbols.m66162 ).apply ( env.lookupVariable ( Symbols.z166163 ).apply ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m66164 , env.lookupVariable ( Symbols.z166113 ) ).apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , null , globals ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals );
			else if (ContainsSeparator(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				a = SplitAndRewrite(env,globals);
			else if ( ((Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The condition is the literal TRUE, so this branch serves as the default and
				// returns the constant z165167.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable d6 = ConstantSymbols.z165167;
				a = d6;
			}
			else
				a=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return a;
		}

		/// <summary>
		/// Returns TRUE when the value fetched from z166113 through the_sexecuting for m65640 is a
		/// string atom containing at least one character equal to ConstantSymbols.z166117. It
		/// returns FALSE otherwise, including when the value is not a string. It only checks for a
		/// match and keeps none of the bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContainsSeparator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the the_sexecuting result is examined; unlike in Evaluate3 it is
			// not called.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable SPAuxf=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnsf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reference comparison with theEmptyStream. Any non-empty match stream counts as
			// found, even one whose later solutions are still unevaluated promises, so only the
			// scan up to the first occurrence is done.
			if ((object)(SPAuxf = MatchSeparatorString ( e , cnsf , env , globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else	{
				SPAuxf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Entry point of the separator matcher: string atoms are turned into a list of characters
		/// and scanned; any other value cannot match and gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return MatchSeparatorChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList( )	, cframe , env , globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSeparatorChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passing the list twice makes the segment start and the scan cursor coincide, so the
			// prefix segment begins empty.
			return ScanForSeparator( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// Walks the character list looking for ConstantSymbols.z166117. Example with chars (a b S
		/// c), where S equals that constant: the checks at a and b fail and the prefix grows to (a
		/// b); at S the match binds z166127 to (a b) and m66116 to (c). The first match is returned
		/// at once, and later occurrences are produced lazily by a promise that resumes the scan
		/// one position further on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// The prefix runs from iseg up to the cursor exp, excluding exp. It is one object
			// mutated by setEnd as the cursor moves, and it is bound before the loop so every
			// match attempt sees the current prefix through cframe.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom stail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.z166127 , stail ));
			while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)				{
				if ( (temp = MatchSeparatorAt ( exp , cframe , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)	{
					// Label 6 in call resumes with state[0].cdr, one past this match. It gets
					// nframe, the frame from before this call's prefix binding, so the resumed
					// call adds only its own new prefix binding instead of stacking it on this
					// one.
					return temp . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,  6 , new object[]{ exp , iseg , nframe , env ,globals}));
				}
				exp = exp . cdr;
				// Advancing the cursor also extends the shared prefix, so the prefix always ends
				// where the next match attempt begins.
				stail.setEnd(exp);			}
			// Reached only when the loop ran off the end; MatchSeparatorAt rejects the nil list,
			// so this returns theEmptyStream.
			return MatchSeparatorAt ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Succeeds only when the character at the cursor equals ConstantSymbols.z166117 under
		/// equalp. The separator is skipped and the rest of the list becomes the remainder binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.z166117 ) )
				exp = exp . cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRemainder ( exp , exp , cframe ,env ,globals);
		}

		/// <summary>
		/// Adds m66116, bound to the segment from exp to the end of the list, to the frame that
		/// already holds the prefix, and returns that frame as the single solution. After a
		/// separator in last position the remainder is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable   BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m66116 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ));
		}

		/// <summary>
		/// Rewrite path of rule 3, used after ContainsSeparator has found a separator. It collects
		/// the splits of the string value around ConstantSymbols.z166117 and keeps those whose
		/// prefix passes TestPrefix. It rewrites using the first kept split, and returns the
		/// constant z165167 if none pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SplitAndRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp4=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cnsf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp20 = MatchSplitString ( e , cnsf , env , globals);
			// flatmap with label 2 runs TestPrefix per frame and drops the frames that fail, so
			// comparing with theEmptyStream asks whether any split survives.
			if ((object)(temp4 = temp20 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2 , new object[]{ env , globals}) )) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )			{
				// Only the head frame is adjoined, binding z166127 and m66116 for RewriteSplit;
				// later surviving splits are not used.
				env = env . adjoin ( temp4.getHead()  );
				return RewriteSplit ( env , globals );
			}
			else	{
				temp4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No split passed the prefix test, so the rewrite is skipped and the constant
				// z165167 is returned, the same value rule 3 gives when no test holds.
				return ConstantSymbols.z165167;
			}
		}

		/// <summary>
		/// Runs four dependent steps in order, each forced with forceAllSolutions so its definition
		/// exists before the next reads it. First it defines z166137 from the prefix, using
		/// the_sexecuting for m66138 on z166131. It may then reset z166137, as described at temp21.
		/// Next it defines m65464 by applying m65436 to z166137 and to m66054 of the constant
		/// m65672 followed by the remainder. Last it defines z166143 by applying m65904 to m65464,
		/// m66054 of the remainder, and m65868.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RewriteSplit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( Symbols.z166137 , Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m66138 , env.lookupVariable ( Symbols.z166131 )) . apply ( env . lookupVariable ( Symbols.m66054) . apply ( env . lookupVariable ( Symbols.z166127 )  . crossAppend (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) ))) . forceAllSolutions ( );
			// temp21 is z165901 applied to z166137. The next statement flatmaps it with label 5,
			// which walks ContinueWithSeparator, ContinueWithDefault and RequireNonSymbolic as an
			// or-chain. If the chain ends in anything but FALSE, z166137 is reset to m66054 of the
			// raw prefix; otherwise it keeps the value from the first step.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp21 = env . lookupVariable ( Symbols.z165901 ) . apply ( env . lookupVariable ( Symbols.z166137 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals );
			(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) temp21 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5 , new object[]{ env , globals}) ). getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env . setVariable ( Symbols.z166137 , env . lookupVariable ( Symbols.m66054) . apply ( env . lookupVariable ( Symbols.z166127 )  . crossAppend (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) )) . forceAllSolutions ( );
			((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( Symbols.m65464 ,  env . lookupVariable ( Symbols.m65436) . apply ( env . lookupVariable ( Symbols.z166137 ) . crossCons ( env . lookupVariable ( Symbols.m66054) . apply ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m65672 )) . crossCons (  env . lookupVariable ( Symbols.m66116 )  . crossAppend (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals ) ))) . forceAllSolutions ( );
			((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( Symbols.z166143 , env.lookupVariable ( Symbols.m65904 ) .apply ( env.lookupVariable ( Symbols.m65464 ) .crossCons ( env.lookupVariable ( Symbols.m66054) .apply ( env.lookupVariable ( Symbols.m66116 ) .crossAppend (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ,null ,  globals ). crossCons ( env.lookupVariable ( Symbols.m65868) .crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) , null , globals ) ))) . forceAllSolutions ( );
			// Chooses the final step from z165901 applied to z166143: a FALSE head leads to
			// RewriteWithResult, and any other head leads to RewriteWithoutResult.
			return env . lookupVariable ( Symbols.z165901 ) . apply ( env . lookupVariable ( Symbols.z166143 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 	RewriteWithResult( env, globals) : RewriteWithoutResult ( env , globals );
		}

		/// <summary>
		/// Taken when z165901 gave FALSE for z166143. It first builds a value with m65436 from
		/// z165437, the constant m65438, and the value from the_sexecuting for m65640 on z166113.
		/// It calls m66102 on that value and an empty list unless m65908 yields FALSE for it. The
		/// result is m65436 applied to m66094 of z166137, the constant m66146, and z166143.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RewriteWithResult ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			( env . lookupVariable ( Symbols.m65908 ) . apply ( env . lookupVariable ( Symbols.m65436 ) . apply ( env . lookupVariable ( Symbols.z165437 ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m65438 )) . crossCons (  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env . lookupVariable ( Symbols.m66102 ) . apply ( env . lookupVariable ( Symbols.m65436 ) . apply ( env . lookupVariable ( Symbols.z165437 ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m65438 )) . crossCons (  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) , null , globals ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals ) ) . forceAllSolutions ( );
			return env . lookupVariable ( Symbols.m65436 ) . apply ( env . lookupVariable ( Symbols.m66094 ) . apply ( env . lookupVariable ( Symbols.z166137 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m66146 )) . crossCons ( env . lookupVariable ( Symbols.z166143 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) , null , globals );
		}

		/// <summary>
		/// Taken when z165901 gave a non-FALSE head for z166143. It calls m66102 on the same m65436
		/// value built in RewriteWithResult and on the value from the_sexecuting for m65640 on
		/// z166113. That call is forced and its result discarded, and the constant z165167 is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RewriteWithoutResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env . lookupVariable ( Symbols.m66102 ) . apply ( env . lookupVariable ( Symbols.m65436 ) . apply ( env . lookupVariable ( Symbols.z165437 ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m65438 )) . crossCons (  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m65640 , env.lookupVariable ( Symbols.z166113 ) ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals ) . forceAllSolutions ( );
			return ConstantSymbols.z165167;
		}

		/// <summary>
		/// Label 5, first link of an or-chain over the solutions of temp21 in RewriteSplit. A
		/// non-FALSE solution is passed through. A FALSE one makes the chain try z165439 on z166137
		/// and the constant m66142, continuing with label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContinueWithSeparator ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic solution cannot be decided as true or false, so it aborts with
			// UnknownErrorException rather than being treated as either; all three chain steps
			// open with this guard.
			if ( arg.symbolicP() )
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ( arg ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = env . lookupVariable ( Symbols.z165439 ) . apply ( env . lookupVariable ( Symbols.z166137 ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.m66142 )) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals) ;
				return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,  4 , new object[]{ env , globals}));
			}
			else
				return arg;
		}

		/// <summary>
		/// Label 4, second link of the chain. A non-FALSE solution passes through; a FALSE one
		/// tries z165439 on z166137 and the constant z165167 and continues with label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ContinueWithDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( arg.symbolicP() )
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ( arg ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = env . lookupVariable ( Symbols.z165439 ) . apply ( env . lookupVariable ( Symbols.z166137 ) . crossCons ( ((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.z165167 )) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals) ;
				return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,  3 , new object[]{ env , globals}));
			}
			else
				return arg;
		}

		/// <summary>
		/// Label 3, last link of the chain. After the symbolic guard it returns the solution
		/// unchanged, so a FALSE here makes the whole chain FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RequireNonSymbolic(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( arg.symbolicP() )
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ( arg ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return arg;
		}

		/// <summary>
		/// Prefix test used by label 2. It applies the callable obtained from the_sexecuting for
		/// m66130 on z166131 to m66054 of the prefix segment bound at z166127. The caller adjoins
		/// the candidate frame first, so z166127 refers to that split's prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  TestPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m66130 , env.lookupVariable ( Symbols.z166131 ) ) . apply ( env . lookupVariable ( Symbols.m66054) . apply ( env . lookupVariable ( Symbols.z166127 ) . crossAppend (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) ;
		}

		/// <summary>
		/// Split matcher used by SplitAndRewrite. It follows the same steps as the separator
		/// matcher, but resumes through label 0. It binds the same symbols, so its frames carry
		/// z166127 and m66116 for TestPrefix and RewriteSplit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSplitStringAtom(exp,cframe,env,globals);
		}

		/// <summary>
		/// String atoms are scanned as character lists. Any other value yields theEmptyStream,
		/// which SplitAndRewrite turns into the z165167 result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return MatchSplitChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList( )	, cframe , env , globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSplitChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both arguments start at the list head, so the first prefix is empty.
			return ScanForSplit( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// Returns the leftmost split at once and defers the rest: label 0 in call restarts this
		/// scan from state[0].cdr, using the frame from before the prefix binding. For chars (S a
		/// S), with S equal to ConstantSymbols.z166117, the first solution binds prefix () and
		/// remainder (a S). Resuming from (a S) fails at a and then matches the second S, giving
		/// prefix (S a) and remainder ().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForSplit(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// The prefix always starts at iseg, the head of the whole string, even in resumed
			// scans, so a later split's prefix includes the earlier separators.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom stail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.z166127 , stail ));
			while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)				{
				if ( (temp = MatchSplitAt ( exp , cframe , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)	{
					// Interleaving the found frame with the promise keeps later splits available
					// to flatmap without scanning for them now.
					return temp . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,  0 , new object[]{ exp , iseg , nframe , env ,globals}));
				}
				exp = exp . cdr;
				stail.setEnd(exp);			}
			// Only reached at the end of the list, where MatchSplitAt fails on nil and this yields
			// theEmptyStream.
			return MatchSplitAt ( exp , cframe , env , globals );
		}

		/// <summary>
		/// Accepts only a character equal under equalp to ConstantSymbols.z166117 at the cursor,
		/// and passes the characters after it on as the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSplitAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantSymbols.z166117 ) )
				exp = exp . cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindSplitRemainder ( exp , exp , cframe ,env ,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable   BindSplitRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m66116 to the segment from just after the separator to the end of the list;
			// the prefix binding is already in cframe.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m66116 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ));
		}

		/// <summary>
		/// Rule 2's matcher: exactly two arguments, bound in order to m65464 and m66104; any other
		/// count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == ( int ) ( 2 ) )
			{
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m65464 , exp.car ));
				exp = exp.cdr;
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m66104 , exp.car ));
				exp = exp.cdr;
				return bframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies m65442 to three values, m65464, the environment's z165889 and m66104, and
			// returns its stream unchanged.
			return env.lookupVariable ( Symbols.m65442 ) . apply ( env . lookupVariable ( Symbols.m65464 ) . crossCons ( env . lookupVariable ( Symbols.z165889 ) . crossCons ( env . lookupVariable ( Symbols.m66104 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) , null , globals ) ;
		}

		/// <summary>
		/// Rule 1's matcher: succeeds only for a one-element list, checked as non-nil with a nil
		/// cdr, and binds that element to m65464. Both the empty list and lists of two or more
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m65464 , exp.car ));
				return bframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Negates a test: z165901 is applied to the result of z165415 on m65464 and z165889. A
		/// non-FALSE head gives FALSE and a FALSE head gives TRUE; only the head of the test stream
		/// is inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
			if ( env . lookupVariable ( Symbols.z165901 ) . apply ( env . lookupVariable ( Symbols.z165415 ) . apply ( env . lookupVariable ( Symbols.m65464 ) . crossCons ( env . lookupVariable ( Symbols.z165889 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) , null , globals ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable d4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				a = d4;
			}
			else
			a=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			return a;
		}

		/// <summary>
		/// Rule 0's matcher: requires exactly two arguments whose first passes AMHelper.isType for
		/// m66098. The first argument is bound to m66092 and the second to z166085. A wrong count
		/// or a first argument of another type fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length test comes first, so isType is only consulted for lists of exactly two
			// elements.
			if ( exp.Length() == ( int ) ( 2 ) && Zenletia.Kablok.Runtime.matcher.AMHelper.isType ( Symbols.m66098 , exp.car , env , globals ) )
			{
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.m66092 , exp.car ));
				exp = exp.cdr;
				bframe = bframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( Symbols.z166085 , exp.car ));
				exp = exp.cdr;
				return bframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z166081 to four values. The first two are the calls obtained from
			// the_sexecuting for m66090 and for z166093, both on z166091 and both given m66092.
			// The others are m66094 applied to z166055, and z166085.
			return env.lookupVariable ( Symbols.z166081 ) . apply ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.m66090 , env.lookupVariable ( Symbols.z166091 ) ) . apply ( env . lookupVariable ( Symbols.m66092 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting ( Symbols.z166093 , env.lookupVariable ( Symbols.z166091 ) ) .apply ( env . lookupVariable ( Symbols.m66092 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons (  env . lookupVariable ( Symbols.m66094 )  . apply ( env . lookupVariable ( Symbols.z166055 ) . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) , null , globals ) . crossCons (  env . lookupVariable ( Symbols.z166085 )  . crossCons (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) ) ) ) , null , globals ) ;
		}

		/// <summary>
		/// Resumes deferred work by label. Promise labels 6 and 0 continue the separator and split
		/// scans one position past a match; their state holds cursor, segment start, frame,
		/// environment and globals. Function labels 5, 4, 3, 2 and 1 each handle one solution arg
		/// of a flatmap. Their state holds the environment and globals, except label 1, which holds
		/// the frame being filtered.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call ( int label , object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label){
				case 6:
					result = ScanForSeparator( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[ 0 ]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[ 1 ] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 2 ] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 3 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 4 ] );
					break;
				case 5:
					result = ContinueWithSeparator( arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 1 ] );
					break;
				case 4:
					result = ContinueWithDefault( arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 1 ] );
					break;
				case 3:
					result = RequireNonSymbolic( arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 1 ] );
					break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Label 2 filters split frames: the candidate frame arg is adjoined to the
					// saved environment so TestPrefix sees its prefix binding.
					temp = TestPrefix( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 0 ]).adjoin( arg ) , (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 1 ]);
					if ( temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// A single-solution result is decided directly: anything but FALSE keeps
						// the frame, and FALSE drops it.
						if (temp.isSingletonStream()){
							if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								return arg;
							}
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// A multi-solution result is flatmapped through label 1, which yields
							// the frame once for each non-FALSE solution, so a frame can appear
							// more than once.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp23 = temp;
							return temp23.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,  1 , new object[]{ arg }));
						}
					}
					else
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					// Label 1 passes on the saved frame for a non-FALSE solution and nothing for
					// FALSE.
					if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[ 0 ];
					}
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					result = ScanForSplit( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[ 0 ]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[ 1 ] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 2 ] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 3 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 4 ] );
					break;
			}
			return result; }


		/// <summary>
		/// Selects which rule body apply runs; ids 0 to 3 are handled, and getcopy carries the id
		/// to the copy.
		/// </summary>
		public int closureid = 0;

		// Constructors
		public RuleClosure3(int cid	, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			// The globals argument is not stored; only the id is kept, and the environment goes to
			// ClosureAtom.
			closureid = cid;
		}

		// Methods
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// Each case matches args first and evaluates its body only on success, in the
			// closure's environment extended with the matched frame.
			switch (closureid) 
			{
				case 3:
					tmp = BindArgs3(args,env,globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Evaluate3(env.adjoin(tmp.getHead()),globals);
					}
					break;
				case 2:
					tmp = BindArgs2(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Evaluate2(env.adjoin(tmp.getHead()),globals);
					}
					break;
				case 1:
					tmp = BindArgs1(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Evaluate1(env.adjoin(tmp.getHead()),globals);
					}
					break;
				case 0:
					tmp = BindArgs0(args, env, globals);
					if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Evaluate0(env.adjoin(tmp.getHead()),globals);
					}
					break;
			}
			// A failed match falls back on exp. The sentinel Symbols.z165195, compared by
			// reference, gives theEmptyStream; any other symbol atom is returned as the result;
			// anything else raises OutOfTheLanguageException.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp ==  Symbols.z165195 )
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Copies the closure onto a new environment, keeping the rule id; null is passed for
		/// globals because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}

/*
 * Partial RuleClosure helpers that filter pattern-match results, parse forms, and run statement
 * sequences against an Environment, with KStream.theEmptyStream standing for "no match".
 * FilterMatches and FilterMatchesAlt adjoin a match frame to the environment and run a test on it.
 * A single non-FALSE result keeps that frame, FALSE or an empty stream drops it, and a
 * multi-valued result is flatmapped through a GenericInternalFunction on this closure. The methods
 * share state only through environment variables. BindExpression2 binds m68076, which
 * CheckPreconditions and EvaluateSequence later read, and ExecuteSetup creates m68044, which
 * ExecuteAssignment may overwrite and ExecuteSetup then returns.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures21
{
	public partial class RuleClosure : ClosureAtom {
		/// <summary>
		/// Returns the empty stream on no match, the match frame itself when CheckPreconditions
		/// gives one non-FALSE value, and otherwise a flatmap of the check's results using dispatch
		/// index 1 with the frame carried as the extra argument.
		/// </summary>
		public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals) {
			Flowable resultingStream;

			if ( matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream ;
			}
			else {
				resultingStream = null;
				// The frame is adjoined onto env so that its bindings, such as m68076 from
				// BindExpression2, are visible to the checks.
				resultingStream = CheckPreconditions(env.adjoin((Frame)matchresult), globals) ;
				if ( resultingStream == KStream.theEmptyStream) {
					resultingStream = KStream.theEmptyStream ;
				}
				else {
					if ( resultingStream.isSingletonStream() ) {
						// This is a reference comparison against the Globals.FALSE singleton, so
						// only that exact object rejects the match.
						if ( resultingStream != Globals.FALSE ) {
							resultingStream = matchresult ;
						}
						else {
							resultingStream = KStream.theEmptyStream ;
						}
					}
					else {
						resultingStream = resultingStream.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[] { matchresult }));
					}
				}
				return resultingStream;
			}
		}
		
		
		/// <summary>
		/// Guards run in order and stop at the first failure with FALSE. The value of m68076 must
		/// pass the z167835 predicate, and the four flags z167707, z167709, m67710 and z168079 must
		/// all have a FALSE head. Only then are the last two applications evaluated.
		/// </summary>
		public Flowable CheckPreconditions(Environment env, Globals globals) {
			if ( env.lookupVariable(Symbols.z167835).apply(env.lookupVariable(Symbols.m68076).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE ) {
				return Globals.FALSE;
			}
			if ( env.lookupVariable(Symbols.z167707).getHead()!=Globals.FALSE ) {
				return Globals.FALSE;
			}
			if ( env.lookupVariable(Symbols.z167709).getHead()!=Globals.FALSE ) {
				return Globals.FALSE;
			}
			if ( env.lookupVariable(Symbols.m67710).getHead()!=Globals.FALSE ) {
				return Globals.FALSE;
			}
			if ( env.lookupVariable(Symbols.z168079).getHead()!=Globals.FALSE ) {
				return Globals.FALSE;
			}
			// The check first applies m68078 to the list (z167693, result of the z167859 callable
			// of m67768 on m68076). If that yields FALSE, the result is FALSE; otherwise it is
			// whatever z168077 returns for the z167769 value processed by m67902, which may be a
			// non-boolean or multi-valued stream.
			return env.lookupVariable(Symbols.m68078).apply(env.lookupVariable(Symbols.z167693).crossCons(MUtils.the_sexecuting(Symbols.z167859, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m68076).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(Symbols.z168077).apply(MUtils.the_sexecuting(Symbols.m67902, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		
		public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The frame returned by addBinding is the one passed on, not the original argument.
			cframe = cframe.addBinding(new Binding(Symbols.m68076, (Flowable)exp));
			return cframe;
		}
		
		
		public Flowable ParseFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null when exp is not headed by m67830; otherwise
			// its result is treated as a Compound whose cdr holds the arguments.
			if ( ((Sexp)(exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m67830))) != null ) {
				return CheckNoArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Accepts only an empty argument list. For example, a form with functor m67830 and no
		/// arguments returns cframe unchanged, while one argument gives the empty stream.
		/// </summary>
		public Flowable CheckNoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Same shape as ParseFirstForm but for the m67786 functor.
		/// </summary>
		public Flowable ParseSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ( ((Sexp)(exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m67786))) != null ) {
				return CheckNoArgsAlt(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable CheckNoArgsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp == Compound.nil ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Each statement is forced with forceAllSolutions so its assignment is done before the
		/// next statement reads the variable.
		/// </summary>
		public Flowable EvaluateSequence(Environment env, Globals globals) {
			// m68022 keeps m67720 when the m67702 test on it is FALSE; otherwise it takes m68058
			// applied to z167693.
			env.setVariable(Symbols.m68022, env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.m67720).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE?env.lookupVariable(Symbols.m67720):env.lookupVariable(Symbols.m68058).apply(env.lookupVariable(Symbols.z167693).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			// TestContainsMarker is only evaluated when m68064 is non-FALSE, because &&
			// short-circuits. An update is blocked when both are true.
			bool shouldUpdate = env.lookupVariable(Symbols.m68066).apply(env.lookupVariable(Symbols.z167693).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()!=Globals.FALSE
				&& env.lookupVariable(Symbols.z168065).getHead()==Globals.FALSE
				&& !(env.lookupVariable(Symbols.m68064).getHead()!=Globals.FALSE && TestContainsMarker(env, globals).getHead()!=Globals.FALSE);
			// When shouldUpdate is false, m67996 is set back to its own value.
			env.setVariable(Symbols.m67996, shouldUpdate?env.lookupVariable(Symbols.z168059).apply(env.lookupVariable(Symbols.z167693).crossCons((Flowable)Compound.nil), (Flowable)null, globals):env.lookupVariable(Symbols.m67996)).forceAllSolutions();
			(env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m68070).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()==Globals.FALSE?Globals.TRUE:env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m68022).crossCons(env.lookupVariable(Symbols.z168069).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()==Globals.FALSE?MUtils.the_sexecuting(Symbols.z168067, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67996).crossCons(env.lookupVariable(Symbols.m68022).crossCons((Flowable)Compound.nil)), (Flowable)null, globals):MUtils.the_sexecuting(Symbols.m68068, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.m67996).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.m68022).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// The result uses the m67996 value as updated above.
			return env.lookupVariable(Symbols.z167677).apply(MUtils.the_sexecuting(Symbols.z168071, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67996).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Only the head of z168015's value is tested, against an empty PairFrame, and the match
		/// outcome is reduced to Globals.TRUE or FALSE.
		/// </summary>
		public Flowable TestContainsMarker(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(Symbols.z168015).getHead();
			if ( MatchMarker(expr, PairFrame.nil, env, globals) != KStream.theEmptyStream ) {
				return Globals.TRUE;
			}
			else {
				return Globals.FALSE;
			}
		}
		
		
		/// <summary>
		/// A structural equalp test against SexpConstants.LayoutAtom that binds nothing, so success
		/// returns cframe unchanged.
		/// </summary>
		public Flowable MatchMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SexpConstants.LayoutAtom) ) {
				return KStream.theEmptyStream;
			}
			return cframe;

		}
		
		
		/// <summary>
		/// The same one-atom match, but against SexpConstants.MinusOneAtom.
		/// </summary>
		public Flowable MatchSecondMarker(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SexpConstants.MinusOneAtom) ) {
				return KStream.theEmptyStream;
			}
			return cframe;

		}
		
		
		/// <summary>
		/// Runs in a fixed order: the z168041 call on m68042, then m68044 defined as nil, then one
		/// of two branches, then z168055 on m68042. m68044 therefore holds nil unless the chosen
		/// branch sets it.
		/// </summary>
		public Flowable ExecuteSetup(Environment env, Globals globals) {
			MUtils.the_sexecuting(Symbols.z168041, env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z168043).apply(env.lookupVariable(Symbols.m67716).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(MUtils.the_sexecuting(Symbols.z167693, env.lookupVariable(Symbols.z167769)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.m68044, (Flowable)Compound.nil)).forceAllSolutions();
			(env.lookupVariable(Symbols.m68054).apply(env.lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE?((Sexp)Globals.TRUE).getHead()==Globals.FALSE?Globals.FALSE:env.setVariable(Symbols.m68044, env.lookupVariable(Symbols.z168045).apply(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z167769).crossCons(new RuleClosure(3, env, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)):ExecuteAssignment(env, globals)).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.z168055, env.lookupVariable(Symbols.m68042)).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m68044);
		}
		
		
		/// <summary>
		/// Captures the m68050 value of m68042 in z168049 before the first z168051 call, and its
		/// final call passes that captured value back.
		/// </summary>
		public Flowable ExecuteAssignment(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.z168049, MUtils.the_sexecuting(Symbols.m68050, env.lookupVariable(Symbols.m68042)))).forceAllSolutions();
			// The z167823 callable of m67768 on z167769 is evaluated separately here and twice on
			// the next line.
			MUtils.the_sexecuting(Symbols.z168051, env.lookupVariable(Symbols.m68042)).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// m68044 gets m68052 applied to (that value, z168053 of that value).
			env.setVariable(Symbols.m68044, env.lookupVariable(Symbols.m68052).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.z168053).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(Symbols.z168051, env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(Symbols.z168049).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Applies z167677 to a one-element list holding the z167693 member of z167769.
		/// </summary>
		public Flowable ExecuteResult(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.z167677).apply(MUtils.the_sexecuting(Symbols.z167693, env.lookupVariable(Symbols.z167769)).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		
		/// <summary>
		/// Same filtering as FilterMatches, but the test is EvaluateBody and the flatmap uses
		/// dispatch index 0.
		/// </summary>
		public Flowable FilterMatchesAlt(Flowable matchresult, Environment env, Globals globals) {
			Flowable resultingStream;

			if ( matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream ;
			}
			else {
				resultingStream = null;
				resultingStream = EvaluateBody(env.adjoin((Frame)matchresult), globals) ;
				if ( resultingStream == KStream.theEmptyStream) {
					resultingStream = KStream.theEmptyStream ;
				}
				else {
					if ( resultingStream.isSingletonStream() ) {
						if ( resultingStream != Globals.FALSE ) {
							resultingStream = matchresult ;
						}
						else {
							resultingStream = KStream.theEmptyStream ;
						}
					}
					else {
						resultingStream = resultingStream.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return resultingStream;
			}
		}
	}
}

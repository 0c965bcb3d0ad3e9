/*
 * Implements two closure types whose apply methods use closureid to choose a rule body, after
 * checking or binding the call's arguments. When the check succeeds, it yields a frame that is
 * adjoined to the closure's environment before the body runs. When it fails, apply returns an
 * empty stream, returns the call expression itself if that is a symbol, or throws
 * OutOfTheLanguageException. Rule bodies look up values in the environment by SymbolCatalog keys
 * and apply them to argument lists built with crossCons. SpecialFormClosure resumes deferred steps
 * through GenericInternalFunction objects, each carrying a label and a state array that its call
 * method decodes.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade
{
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
	{
		#region Class: SpecialFormClosure
		/// <summary>
		/// A closure with one rule body per closureid, all of which take no arguments.
		/// EvaluateDefine is the largest body; it pulls in the or/and helpers and the segment and
		/// functor matchers defined below.
		/// </summary>
		[System.Serializable]
		public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			#region Fields
			/// <summary>
			/// Selects the apply case: 0 runs EvaluateConstant, 1 runs EvaluateDefine, 2 runs
			/// EvaluateNot and 3 runs Fail. Any other value matches no case, so retf and retf2 both
			/// stay null and apply returns null.
			/// </summary>
			public int closureid = 0;
			#endregion
			#region Constructors
			/// <summary>
			/// Only cid is stored here; env goes to the base ClosureAtom, which apply later reads
			/// as env. The globals argument is not kept, so getcopy can pass null for it.
			/// </summary>
			public SpecialFormClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env)
			{
				closureid = cid;				
			}
			#endregion
			#region State machine call method			
			/// <summary>
			/// Resumes a continuation created with GenericInternalFunction. The labels match the
			/// ones used when those objects were built: 1 in EvaluateDefine and 0 in EvaluateOr.
			/// state must hold the Environment at index 0 and the Globals at index 1, because both
			/// builders fill the array in that order. Any other label returns null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf = null ;
				switch (label)
				{
					case 1:
						retf = EvaluateOr(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]) ;
						break;
					case 0:
						retf = EvaluateAnd(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]) ;
						break;
				}
				return retf ;
			}
			#endregion
			#region Application method
			/// <summary>
			/// Every case follows the same pattern. A call with args equal to Compound.nil gets an
			/// empty PairFrame adjoined to env, and the chosen body runs in that extended
			/// environment. Any other args marks a mismatch by setting retf2 to theEmptyStream. The
			/// shared check after the switch then decides what a mismatch returns.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf = null ;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf2 = null ;
					
				switch(closureid)
				{
					case 3:
					{
						// Only an argument list that is Compound.nil qualifies. For example, a
						// call with one argument takes the else branch and never reaches Fail.
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							// retf2 holds PairFrame.nil here, so its head adjoined to env adds an
							// empty frame. Fail then looks up ResultKey through that extended
							// environment.
							retf = Fail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
					case 2:
					{
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							retf = EvaluateNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
					case 1:
					{
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							retf = EvaluateDefine(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
					case 0:
					{
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							retf = EvaluateConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
				}
				
				// Only mismatches reach this check, because every success path leaves retf2 as
				// PairFrame.nil. The order matters: the m82258 test comes first, so that marker
				// gets an empty stream even though it is itself a symbol.
				if ( retf2 == (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ( (Sexp)exp == (Sexp)SymbolCatalog.m82258)
					{
						retf = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// For any other symbol, the unevaluated call expression is returned as the
						// result instead of raising an error.
						if ( (Sexp)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							retf = exp;
						}
						else
						{
							// Reached when exp is neither m82258 nor a SymbolAtom. For example, a
							// compound expression whose call has the wrong arguments ends here.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				
				return retf;
			}
			/// <summary>
			/// Produces the same rule body bound to a new environment; closureid carries over
			/// unchanged. Passing null for globals is harmless because the constructor does not
			/// read it.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new SpecialFormClosure(closureid, env, null);
			}
			#region Delayed calls
			/// <summary>
			/// Looks up the value bound to ResultKey and applies it with no arguments and a null
			/// expression, returning whatever stream that application produces.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.ResultKey).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			/// <summary>
			/// Calls z182367 with no arguments, then calls z182381 with the two-element list (value
			/// of z182883, that result). It inverts the head of the outcome: FALSE becomes TRUE,
			/// and any other head becomes FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The calls run from the inside out. z182367 is applied before the list is built,
				// and z182381 sees the list only once both elements exist.
				return (env.lookupVariable(SymbolCatalog.z182381).apply((env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.z182367).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?(Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
			/// <summary>
			/// Computes a value for m82234 through an ordered chain of tests, defines it in env and
			/// returns it by lookup. First, z182397 is applied to (z182363). Only a non-FALSE head
			/// leads into the naming branches; a FALSE head goes to EvaluateMatch. Inside the
			/// naming branches, an or/and test decides whether RenamedSuffix is appended. If it is
			/// not, m82382 and a z182381 check decide between an underscore-joined name, the plain
			/// z182883 value, or another RenamedSuffix form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// sframe3_2 refers to the same environment as env, so the value defined through it
				// is the one the final lookup reads.
				Zenletia.Kablok.Runtime.evaluator.environments.Environment sframe3_2 = env;
				SymbolAtom name3_2 = SymbolCatalog.m82234;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf6_2 ;
				
				// The outer test wraps the value of z182363 in a one-element list, applies z182397
				// to it, and checks the head against FALSE.
				if ( env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf5 ;
					
					// Short-circuit: z182395 is called only when m82396 is bound to a non-FALSE
					// value. Otherwise retf5 becomes FALSE without making that call.
					if ( env.lookupVariable(SymbolCatalog.m82396).getHead() != (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						int label = 1;
						// z182395 is applied to (value of z182883). Its result then goes through
						// flatmap to label 1, which routes each element to EvaluateOr with this
						// env and globals.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpf1_5 = env.lookupVariable(SymbolCatalog.z182395).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
						object[] callState = new object[2];
						callState[0] = env;
						callState[1] = globals;
						// Through call with label 1, a FALSE element is replaced by the outcome of
						// EvaluateAny followed by EvaluateAnd. Any other non-symbolic element
						// passes through, and a symbolic element throws UnknownErrorException.
						retf5 = tmpf1_5.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, callState));
					}
					else
					{
						// When m82396 is FALSE, the combined test is FALSE, and control moves to
						// the m82382 branch.
						retf5 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					
					// Only the head of retf5 is tested. For example, z182395 returning TRUE passes
					// through EvaluateOr unchanged and selects the RenamedSuffix branch.
					if ( retf5.getHead() != (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// Applies m82378 to the two-element list (value of z182883,
						// RenamedSuffix).
						retf6_2 = env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					}
					else
					{
						// Another short-circuit. If m82382 is FALSE, retf7 is FALSE and z182381 is
						// not called. Otherwise z182381 is applied to (value of z182379, value of
						// z182883).
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf7 = (Sexp)env.lookupVariable(SymbolCatalog.m82382).getHead() == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
						// A FALSE retf7 leads to a further test with m83028. A non-FALSE retf7
						// jumps to the three-element m82378 call below.
						if (retf7.getHead() == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// If m83028 applied to (value of z182883) gives FALSE, the next line
							// is taken. That line tests TRUE's head against FALSE and takes the
							// z182883 value whenever the two differ. Otherwise the RenamedSuffix
							// form of m82378 is used, as in the earlier branch.
							if (env.lookupVariable(SymbolCatalog.m83028).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							retf6_2 = ((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(SymbolCatalog.z182883);
							else
							retf6_2 = env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
						}
						else
						{
							// Applies m82378 to three elements in order: the value of z182379,
							// UnderscoreSeparator, and the value of z182883.
							retf6_2 = env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.UnderscoreSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
						}
					}
				}
				else
				{
					// Reached when the outer z182397 test is FALSE. EvaluateMatch returns either
					// the first functor argument or the z182883 value.
					retf6_2 = EvaluateMatch(env, globals);
				}
				
				((Sexp)sframe3_2.defineVariable(name3_2, retf6_2)).forceAllSolutions();
				// On the line above, defineVariable stores retf6_2 under m82234, and
				// forceAllSolutions is called on the result so the definition completes before
				// this lookup reads m82234 back.
				return env.lookupVariable(SymbolCatalog.m82234);
			}
			/// <summary>
			/// Resumed by call with label 1. A non-symbolic, non-FALSE arg is returned as is. A
			/// FALSE arg is replaced by EvaluateAny's TRUE or FALSE result, which flatmap passes
			/// through label 0 into EvaluateAnd.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Symbolic input cannot be resolved to TRUE or FALSE here, so the call stops with
				// an exception instead of guessing.
				if ( arg.symbolicP())
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				
				if ( (Sexp)arg == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The state array must match what call expects: the environment first, then
					// globals.
					object[] callState = new object[2];
					callState[0] = env;
					callState[1] = globals;
					return EvaluateAny(env, globals).flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, callState));
				}
				else
				{
					return arg;
				}
			}
			/// <summary>
			/// Applies m82388 to (value of z182883, value of z182389) and takes the head as the
			/// expression to match. It returns TRUE when MatchSegment gives a non-empty result and
			/// FALSE when it gives theEmptyStream. For example, a segment holding (a b) yields
			/// TRUE, while an empty segment or a non-segment value yields FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAny(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cursol3_4 = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.m82388).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(env.lookupVariable(SymbolCatalog.z182389).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions3_4 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
				// Matching starts from an empty PairFrame, so any bindings come only from this
				// match.
				Frame sframe3_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if (( solutions3_4 = MatchSegment(cursol3_4, sframe3_4, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else
				{
					solutions3_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			/// <summary>
			/// Succeeds only for a SegmentAtom; its list goes on to BindSegment. Any other
			/// expression returns theEmptyStream, which EvaluateAny reports as FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ( (Sexp)exp is  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires at least one element. It binds m82392 to the first element and passes the
			/// rest on, so for (a b c), m82392 becomes a and BindRemainder receives (b c). An empty
			/// list returns theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{			
				if ( (Compound)exp != (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// addBinding returns the frame used from here on, and that frame is the one
					// passed to BindRemainder.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.m82392, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return BindRemainder(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds z182391 to a new SegmentAtom over exp with a nil tail and returns the extended
			/// frame as the stream value. For example, after (a) has been consumed, z182391 holds a
			/// segment over nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182391, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			}
			/// <summary>
			/// Resumed by call with label 0 on each element of EvaluateAny's result. FALSE stays
			/// FALSE, any other non-symbolic value is returned unchanged, and a symbolic value
			/// throws.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ( arg.symbolicP())
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				
				if ( (Sexp)arg == (Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					return arg;
				}
			}
			/// <summary>
			/// Applies z182371 to (value of z182363) and tries to match the head as a functor
			/// expression. If the match succeeds, the resulting frame is adjoined and m82374, the
			/// first argument, is returned. If it fails, an empty PairFrame is adjoined and the
			/// value of z182883 is returned.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cursol3_3 = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions3_3 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
				Frame sframe3_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if (( solutions3_3 = MatchFunctorExpression(cursol3_3, sframe3_3, env, globals)) != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The head of the matching stream is the frame that holds m82374 and z182373,
					// so the lookup after it sees those bindings.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions3_3.getHead());
					return env.lookupVariable(SymbolCatalog.m82374);
				}
				else
				{
					// On failure the environment is still extended, with an empty frame, before
					// z182883 is looked up, so both paths return a value read through an adjoined
					// environment.
					solutions3_3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions3_3.getHead());
					return env.lookupVariable(SymbolCatalog.z182883);
				}
			}
			/// <summary>
			/// WfeHelper.wfeFunctorCheckExpression is called with m82350. A non-null result is
			/// treated as a Compound, and its cdr, the elements after the first, is bound. A null
			/// result returns theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82350)) != null)
				{
					return BindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Needs at least one argument. For (f x y), the list received here is (x y), so m82374
			/// is bound to x and (y) is passed on. An empty argument list returns theEmptyStream,
			/// which sends EvaluateMatch to its fallback.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ( (Compound)exp != (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82374, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return BindFunctorRemainder(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds z182373 to a new SegmentAtom over the remaining arguments with a nil tail, and
			/// returns the extended frame as the match result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182373, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			}
			/// <summary>
			/// Ignores env and globals and returns the KnownSymbols.EmptyString constant.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return KnownSymbols.EmptyString;
			}
			#endregion
			#endregion
		}
		#endregion
		#region Class: RuleClosure3
		public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			#region Application method
			/// <summary>
			/// Cases 7, 5, 4, 3, 1 and 0 each run an argument binder, which must return a stream
			/// other than theEmptyStream. The head of that stream is adjoined to env as a frame
			/// before the body runs. Cases 6 and 2 instead require args to be Compound.nil and
			/// adjoin an empty PairFrame. A mismatch in any case is handled by the shared check
			/// after the switch.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf = null ;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retf2 = null ;
				object[] callState;
							
				switch(closureid)
				{
					case 7:
					{
						retf2 = BindArguments(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							retf = Execute3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						
						break;
					}
					case 5:
					{
						retf2 = BindSingleArgument(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							retf = Execute(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						
						break;
					}
					case 4:
					{
						retf2 = EvaluateSingleArgument(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// When exp is not m82258, only the first solution's frame is used.
							// When exp is m82258, the whole stream is handed to flatmap with label
							// 25, and the state array holds only globals.
							if ( (Sexp)exp != (Sexp)SymbolCatalog.m82258)
							{
								retf = ApplyOperator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
							}
							else
							{
								callState = new object[1];
								callState[0] = globals;
								retf = retf2.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, callState));
							}
						}
						
						break;
					}
					case 3:
					{
						retf2 = BindSingleValue(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							retf = ApplyToValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						
						break;
					}
					case 6:
					{
						// Same no-argument check as in SpecialFormClosure; any non-nil args fall
						// through to the shared fallback below.
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							retf = Execute2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
					case 2:
					{
						if ( (Compound)args == (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
							retf = InitializeEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
						}
						else
						{
							retf2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
						}
						
						break;
					}
					case 1:
					{
						retf2 = EvaluateSequence(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// When exp is not m82258, MatchFailure runs on the first frame only.
							// When exp is m82258, flatmap with label 24 receives every element of
							// retf2, and the state array again holds only globals.
							if ( (Sexp)exp != (Sexp)SymbolCatalog.m82258)
							{
								retf = MatchFailure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
							}
							else
							{
								callState = new object[1];
								callState[0] = globals;
								retf = retf2.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, callState));
							}
						}
						
						break;
					}
					case 0:
					{
						retf2 = MatchFirstElement(args, env, globals);
						if ( retf2 != (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// When exp is not m82258, MatchSequence runs on the first frame only.
							// When exp is m82258, flatmap with label 21 receives the full stream
							// from MatchFirstElement.
							if ( (Sexp)exp != (Sexp)SymbolCatalog.m82258)
							{
								retf = MatchSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retf2.getHead()), globals);
							}
							else
							{
								callState = new object[1];
								callState[0] = globals;
								retf = retf2.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, callState));
							}
						}
						
						break;
					}
				}
				
				// Runs only when the selected binder or nil check produced theEmptyStream. The
				// outcome matches SpecialFormClosure: an empty stream for m82258, the expression
				// itself for other symbols, and OutOfTheLanguageException for anything else.
				if ( retf2 == (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ( (Sexp)exp == (Sexp)SymbolCatalog.m82258)
					{
						retf = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if ( (Sexp)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							retf = exp;
						}
						else
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				
				return retf;
			}
			/// <summary>
			/// Creates a new RuleClosure3 with the same closureid over the given environment,
			/// passing null for globals.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new RuleClosure3(closureid, env, null);
			}
			#endregion
		}
		#endregion
	}
}

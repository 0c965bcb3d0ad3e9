/*
 * Matches a segment of arguments against a pattern and, through closure bindings, rewrites a
 * format value and builds an expression that uses it. EvaluateSegment unwraps a SegmentAtom,
 * BindLeadingArguments binds its first two elements to P and Format, and EvaluateSequence checks
 * each remaining element through MatchFunctorArguments, giving back the frame on success or the
 * empty stream on failure. DefineClosureBindings defines FormatResult from character pairs and
 * lets UpdateEnvironmentState rewrite it through a string match. It then picks between a direct
 * call expression and DefineLocalProcedure, which registers a temporary variable and returns a
 * conditional expression. FormatResult, TmpDateVar and TmpDateVarParam are environment variables
 * shared by these steps, so each must be defined before a later step reads it.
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
using Scu = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// The empty stream stands for no match, so any expression that is not a segment fails here
		/// without touching the frame.
		/// </summary>
		public Flowable EvaluateSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				
				return BindLeadingArguments (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
			};
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two elements. Example: segment (a b c) binds P to a and Format to b, then
		/// matches (c). Segment (a) binds P but fails the second check, so the extended frame is
		/// dropped and the empty stream is returned.
		/// </summary>
		public Flowable BindLeadingArguments (Scu exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Scu.nil))
			{
				
				cframe = cframe.addBinding ((new Binding (SymbolCatalog.P, (Flowable) exp.car)));
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			};
			if (!(exp == Scu.nil))
			{
				
				cframe = cframe.addBinding ((new Binding (SymbolCatalog.Format, (Flowable) exp.car)));
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			};
			// The tail is passed twice: once as the cursor that advances and once as iseg, which
			// rides along unchanged into the continuation.
			return EvaluateSequence (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one element at a time for as long as each match yields exactly one frame.
		/// Example: for (e1 e2) where both match singly, exp goes to (e2) and then to nil, and the
		/// frame is returned. A failing element ends the walk at once, because exp is then not nil
		/// and ReturnFrameIfExhausted gives the empty stream.
		/// </summary>
		public Flowable EvaluateSequence (Scu exp, Scu iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowTemp = null;
			Frame cframeTemp = cframe;
			while (!(exp == Scu.nil))
			{
				if (!((flowTemp = EvaluateExpression3 (exp.car, cframeTemp, env, globals)) == KStream.theEmptyStream))
				{
					
					exp = exp.cdr;
					if (flowTemp.isSingletonStream ())
					{
						
						// A singleton's head is its only solution, so the loop carries on in place
						// instead of building a stream.
						cframeTemp = (Frame) flowTemp.getHead ();
					}
					else
					{
						
						// With several solutions, the rest of the walk goes to an internal
						// function that receives the remaining elements, iseg, env and globals. It
						// is flat-mapped over every frame, and the loop stops here.
						return flowTemp.flatmap (new GenericInternalFunction (this, 50, new object[] { exp, iseg, env, globals }));
					};
				}
				else
				{
					return ReturnFrameIfExhausted (exp, cframe, env, globals);
				};
			};
			return ReturnFrameIfExhausted (exp, cframe, env, globals);
		}
		public Flowable EvaluateExpression3 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			return MatchFunctorArguments (exp, cframe, env, globals);
		}
		/// <summary>
		/// A Frame doubles as a one-solution Flowable, so the frame itself is the success result.
		/// Any element still left to match means failure.
		/// </summary>
		public Flowable ReturnFrameIfExhausted (Scu exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Scu.nil)
			{
				
				return cframe;
			};
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the functor check against AmpDefaultValue returns a non-null
		/// expression. That result is then read as a compound whose tail must be empty, so the
		/// element may carry no arguments.
		/// </summary>
		public Flowable MatchFunctorArguments (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) SymbolCatalog.AmpDefaultValue)) == null))
			{
				
				return ExpectEmptyArguments (((Scu) exp).cdr, cframe, env, globals);
			};
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The frame passes through unchanged, so matching an element adds no bindings.
		/// </summary>
		public Flowable ExpectEmptyArguments (Scu exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Scu.nil)
			{
				
				return cframe;
			};
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// FormatResult is first set to StringValue of Simplify, applied to a Segment of Cons pairs
		/// together with S and EqQ. Each Cons gets one of the two-character lists cached in
		/// VbNameMappings; each list is built on first use through ?? and reused by later calls.
		/// The PendingCompound152 pair is included only when TestPatternMatch's first result is
		/// FALSE; otherwise an empty Segment sits in its place.
		/// </summary>
		public Flowable DefineClosureBindings (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable (SymbolCatalog.FormatResult, env.lookupVariable (SymbolCatalog.StringValue).apply (env.lookupVariable (SymbolCatalog.Simplify).apply (env.lookupVariable (SymbolCatalog.Segment).apply (env.lookupVariable (SymbolCatalog.Cons).apply (VbNameMappings.PendingCompound153 ?? (VbNameMappings.PendingCompound153 = new Scu ((Sexp) VbNameMappings.CharY, new Scu ((Sexp) VbNameMappings.CharLowerY, Scu.nil))), null, globals).crossCons (
			                       (TestPatternMatch (env, globals).getHead () != Globals.FALSE
			                        ? env.lookupVariable (SymbolCatalog.Segment).apply (Scu.nil, null, globals)
			                        : env.lookupVariable (SymbolCatalog.Segment).apply (env.lookupVariable (SymbolCatalog.Cons).apply (VbNameMappings.PendingCompound152 ?? (VbNameMappings.PendingCompound152 = new Scu ((Sexp) VbNameMappings.CharLowerM, new Scu ((Sexp) VbNameMappings.CharM, Scu.nil))), null, globals).crossCons (Scu.nil), null, globals))
			                       .crossAppend (env.lookupVariable (SymbolCatalog.Cons).apply (VbNameMappings.PendingCompound151 ?? (VbNameMappings.PendingCompound151 = new Scu ((Sexp) VbNameMappings.CharD, new Scu ((Sexp) VbNameMappings.CharLowerD, Scu.nil))), null, globals).crossCons (env.lookupVariable (SymbolCatalog.Cons).apply (VbNameMappings.PendingCompound150 ?? (VbNameMappings.PendingCompound150 = new Scu ((Sexp) VbNameMappings.CharLowerN, new Scu ((Sexp) VbNameMappings.CharLowerM, Scu.nil))), null, globals).crossCons (env.lookupVariable (SymbolCatalog.Cons).apply (VbNameMappings.PendingCompound149 ?? (VbNameMappings.PendingCompound149 = new Scu ((Sexp) VbNameMappings.CharLowerH, new Scu ((Sexp) VbNameMappings.CharH, Scu.nil))), null, globals).crossCons (Scu.nil))))), null, globals).crossCons (env.lookupVariable (SymbolCatalog.S).crossCons (env.lookupVariable (SymbolCatalog.EqQ).crossCons (Scu.nil))), null, globals).crossAppend (Scu.nil), null, globals))).forceAllSolutions ();
			// Must run after FormatResult is defined, since it reads that variable and may replace
			// it.
			UpdateEnvironmentState (env, globals).forceAllSolutions ();
			// Compares the type the symbol table reports for P with the AmpString type. On a match
			// control goes to DefineLocalProcedure, so the direct call below is built only for
			// other types.
			if (env.lookupVariable (SymbolCatalog.EqualQ).apply (MUtils.the_sexecuting (SymbolCatalog.GetType, env.lookupVariable (SymbolCatalog.StarSymbolTable)).apply (env.lookupVariable (SymbolCatalog.P).crossCons (Scu.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.AmpString).apply (Scu.nil, null, globals).crossCons (Scu.nil)), null, globals).getHead () != Globals.FALSE)
			{
				return DefineLocalProcedure (env, globals);
			};
			// Builds a call to the member named by ToStringName on P forced to the AmpDate type,
			// with FormatResult as its one argument.
			return env.lookupVariable (SymbolCatalog.ColonCall).apply (env.lookupVariable (SymbolCatalog.ColonDot).apply (env.lookupVariable (SymbolCatalog.ForceType).apply (env.lookupVariable (SymbolCatalog.AmpDate).apply (Scu.nil, null, globals).crossCons (env.lookupVariable (SymbolCatalog.P).crossCons (Scu.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.ColonId).apply (VbNameMappings.PendingCompound169 ?? (VbNameMappings.PendingCompound169 = new Scu ((Sexp) VbNameMappings.ToStringName, Scu.nil))
			                                                                                                                                                                                                                                                      												, null, globals).crossCons (Scu.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.FormatResult).crossCons (Scu.nil)), null, globals);
		}
		/// <summary>
		/// Order matters here: TmpDateVar must hold a fresh name before the pre-statement
		/// declaration and TmpDateVarParam use it.
		/// </summary>
		public Flowable DefineLocalProcedure (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable (SymbolCatalog.TmpDateVar, env.lookupVariable (SymbolCatalog.GetNewVarName).apply (VbNameMappings.PendingCompound148 ?? (VbNameMappings.PendingCompound148 = new Scu ((Sexp) VbNameMappings.TempDateName, Scu.nil))
			                                          	, null, globals))).forceAllSolutions ();
			// Hands a ColonDef of TmpDateVar with the ColonDate type to the AddPreStats member of
			// StarStatementsControl.
			MUtils.the_sexecuting (SymbolCatalog.AddPreStats, env.lookupVariable (SymbolCatalog.StarStatementsControl)).apply (env.lookupVariable (SymbolCatalog.ColonDef).apply (env.lookupVariable (SymbolCatalog.TmpDateVar).crossCons (env.lookupVariable (SymbolCatalog.ColonDate).apply (Scu.nil, null, globals).crossCons (Scu.nil)), null, globals).crossCons (Scu.nil), null, globals).forceAllSolutions ();
			((Sexp) env.defineVariable (SymbolCatalog.TmpDateVarParam, env.lookupVariable (SymbolCatalog.ColonId).apply (env.lookupVariable (SymbolCatalog.TmpDateVar).crossCons (Scu.nil), null, globals))).forceAllSolutions ();
			// Marks the identifier as an out parameter; it is the second argument of the call
			// built below.
			MUtils.the_sexecuting (SymbolCatalog.SetIsOutParam, env.lookupVariable (SymbolCatalog.TmpDateVarParam)).apply (VbNameMappings.PendingCompound147 ?? (VbNameMappings.PendingCompound147 = new Scu ((Sexp) Globals.TRUE, Scu.nil))
			                                    	, null, globals).forceAllSolutions ();
			// Builds a ColonQ from three parts. The first is the call named by
			// DateTimeTryParseText on P forced to a scalar, with the out identifier. The second is
			// TmpDateVar's ToStringName call with FormatResult, and the third is ArrowRes applied
			// to P. PendingCompound169 is the same cached list that DefineClosureBindings uses.
			return env.lookupVariable (SymbolCatalog.ColonQ).apply (env.lookupVariable (SymbolCatalog.ColonFuncall).apply (env.lookupVariable (SymbolCatalog.ColonId).apply (VbNameMappings.PendingCompound146 ?? (VbNameMappings.PendingCompound146 = new Scu ((Sexp) VbNameMappings.DateTimeTryParseText, Scu.nil))
			                                                                                                                  	, null, globals).crossCons (env.lookupVariable (SymbolCatalog.ForceToScalar).apply (env.lookupVariable (SymbolCatalog.P).crossCons (Scu.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.TmpDateVarParam).crossCons (Scu.nil))), null, globals).crossCons (env.lookupVariable (SymbolCatalog.ColonCall).apply (env.lookupVariable (SymbolCatalog.ColonDot).apply (env.lookupVariable (SymbolCatalog.ColonId).apply (env.lookupVariable (SymbolCatalog.TmpDateVar).crossCons (Scu.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.ColonId).apply (VbNameMappings.PendingCompound169 ?? (VbNameMappings.PendingCompound169 = new Scu ((Sexp) VbNameMappings.ToStringName, Scu.nil)), null, globals).crossCons (Scu.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.FormatResult).crossCons (Scu.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.ArrowRes).apply (env.lookupVariable (SymbolCatalog.P).crossCons (Scu.nil), null, globals).crossCons (Scu.nil))), null, globals);
		}
		public Flowable UpdateEnvironmentState (Environment env, Globals globals)
		{
			// The head of FormatResult is the value matched below, and matching starts from the
			// empty PairFrame, so no bindings are present at first.
			Sexp outTemp = env.lookupVariable (SymbolCatalog.FormatResult).getHead ();
			Flowable flowTemp = null;
			Frame frameTemp = PairFrame.nil;
			if (!((flowTemp = ExpandStringAtom (outTemp, frameTemp, env, globals)) == KStream.theEmptyStream))
			{
				
				// Only the first solution is used: its frame is layered over env, so the lookups
				// below see its bindings.
				env = env.adjoin ((Frame) flowTemp.getHead ());
				// The new value joins S1, then CharH, then Letters, then Ms passed through
				// DowncaseAll, then S2, and StringValue turns the whole list into a string.
				return env.setVariable (SymbolCatalog.FormatResult, env.lookupVariable (SymbolCatalog.StringValue).apply (env.lookupVariable (SymbolCatalog.S1).crossAppend (((Sexp) VbNameMappings.CharH).crossCons (env.lookupVariable (SymbolCatalog.Letters).crossAppend (env.lookupVariable (SymbolCatalog.DowncaseAll).apply (env.lookupVariable (SymbolCatalog.Ms).crossCons (Scu.nil), null, globals).crossAppend (env.lookupVariable (SymbolCatalog.S2).crossAppend (Scu.nil))))), null, globals));
			};
			// With no match, FormatResult keeps its value and nil is returned.
			return Scu.nil;
		}
		/// <summary>
		/// Only string atoms can match; each one is turned into a character list so that the
		/// segment pattern works on single characters.
		/// </summary>
		public Flowable ExpandStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				
				return ExpandCharList (((StringAtom) exp).toCharList (), cframe, env, globals);
			};
			return KStream.theEmptyStream;
		}
		public Flowable ExpandCharList (Scu exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed both as the part still to match and as its starting point, the
			// same way EvaluateSequence is seeded.
			return EvaluateSegmentPattern (exp, exp, cframe, env, globals);
		}
	}
}

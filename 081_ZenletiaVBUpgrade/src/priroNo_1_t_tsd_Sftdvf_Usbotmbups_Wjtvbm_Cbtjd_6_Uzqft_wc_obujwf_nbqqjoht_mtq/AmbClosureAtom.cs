/*
 * Holds the argument matchers and bodies used by AmbClosureAtom. The Parse/Expand/Bind methods
 * check an argument list against a fixed shape. On a match they return a Frame that binds named
 * symbols to the parts; otherwise they return KStream.theEmptyStream. The Build, Define, Install
 * and Run methods read those symbols back with env.lookupVariable and chain calls to procedures
 * found in the environment. Some calls pass new AmbClosureAtom instances built with numeric codes
 * as procedure arguments. Each defineVariable or setVariable result has forceAllSolutions called
 * on it before the next statement reads that variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	[Serializable]
	public partial class AmbClosureAtom: ClosureAtom
	{
		/// <summary>
		/// Matches only an argument list of exactly three elements, binding them in order to the
		/// current declarations, the previous declarations and the safe-declarations flag.
		/// </summary>
		public Flowable ParseThreeArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(Symbols.CurNativeDeclsAtom, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.PrevNativeDeclsAtom, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.SafeDeclsQueryAtom, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				// An empty stream rather than a frame tells the caller the arguments did not fit
				// this shape.
				return KStream.theEmptyStream;
			}
		}
		public Flowable InstallBuiltins(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.RemoveCommentsInStructAtom, new AmbClosureAtom(5, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RemoveCommentsInStructAtom, new AmbClosureAtom(6, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RemoveCommentsInStructAtom, new AmbClosureAtom(7, env, globals))).forceAllSolutions();
			// GeneratingRescueAtom is TRUE only while ResultMerge is being computed and is reset
			// to FALSE just after. Any code that reads the flag during that computation sees TRUE.
			env.setVariable(Symbols.GeneratingRescueAtom, Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ResultMergeAtom, env.lookupVariable(Symbols.MapSegmentAtom).apply(new AmbClosureAtom(8, env, globals).crossCons(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.CurNativeDeclsAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			env.setVariable(Symbols.GeneratingRescueAtom, Globals.FALSE).forceAllSolutions();
			// The final segment is ResultMerge followed by the closure-13 mapping over the
			// previous declarations' hashtable. crossAppend keeps that order.
			return env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.ResultMergeAtom).crossAppend(env.lookupVariable(Symbols.MapSegmentAtom).apply(new AmbClosureAtom(13, env, globals).crossCons(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.PrevNativeDeclsAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		public Flowable ParseSingleForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The negated condition passes only when exp is non-empty and its cdr is nil, so
			// exactly one argument matches. A list of zero or two elements falls to the empty
			// stream.
			if(!(GlobalFunctions.Eq(exp, Compound.nil) || !GlobalFunctions.Eq(exp.cdr, Compound.nil)))
			{
				return ExpandListForm(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a ListAtom is expanded. Any other single argument yields no match.
			if(exp is ListAtom)
			{
				return BindListElements(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the expanded list into a head bound to LibraryName and a tail bound to Decls. For
		/// (a b c), LibraryName is a and Decls is built from (b c).
		/// </summary>
		public Flowable BindListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool isEmpty = GlobalFunctions.Eq(exp, Compound.nil);
			if(!isEmpty)
			{
				cframe = cframe.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isEmpty = GlobalFunctions.Eq(exp, Compound.nil);
			// A list with only a head also fails: at least one declaration must follow the library
			// name.
			if(!isEmpty)
			{
				// withEndingAtomToKons turns the remaining tail into the value stored under Decls.
				return BindTailAtom(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.DeclsAtom, (Flowable)exp));
			return cframe;
		}
		public Flowable BuildListCall(Environment env, Globals globals)
		{
			// Argument order is safe-declarations flag, library name, declarations, matching the
			// bindings made by ParseThreeArgFrame and BindListElements.
			return env.lookupVariable(Symbols.GeneratesNativeClassAtom).apply(env.lookupVariable(Symbols.SafeDeclsQueryAtom).crossCons(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Follows the same shape and bindings as ParseSingleForm, ending in BindQuotedTail instead
		/// of BindTailAtom.
		/// </summary>
		public Flowable ParseQuotedForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(!(GlobalFunctions.Eq(exp, Compound.nil) || !GlobalFunctions.Eq(exp.cdr, Compound.nil)))
			{
				return ExpandQuotedList(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandQuotedList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is ListAtom)
			{
				return BindQuotedElements(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindQuotedElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool isEmpty = GlobalFunctions.Eq(exp, Compound.nil);
			if(!isEmpty)
			{
				cframe = cframe.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isEmpty = GlobalFunctions.Eq(exp, Compound.nil);
			if(!isEmpty)
			{
				return BindQuotedTail(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindQuotedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.DeclsAtom, (Flowable)exp));
			return cframe;
		}
		public Flowable BuildNineTwelvePair(Environment env, Globals globals)
		{
			// Passes closure 9 first and closure 12 second to the environment's try-catch
			// procedure.
			return env.lookupVariable(Symbols.TryCatchAtom).apply(new AmbClosureAtom(9, env, globals).crossCons(new AmbClosureAtom(12, env, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable ParseTwoArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Matches exactly two arguments, bound in order to the exception message and the stack
			// trace.
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.ExceptionMessageAtom, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.StacktraceAtom, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildConstantCall(Environment env, Globals globals)
		{
			Flowable logMessage = env.lookupVariable(Symbols.LogMessageAtom);
			Flowable stringAppend = env.lookupVariable(Symbols.StringAppendAtom);
			// The one-element message list is built on first use and then reused from a static
			// slot, so later calls allocate nothing here.
			Compound message = NativeDeclarationAtoms.CompoundSlot26 ?? (NativeDeclarationAtoms.CompoundSlot26 = new Compound((Sexp)NativeDeclarationAtoms.MergingMessageAtom, Compound.nil));
			// The appended message and the VB error log level form the two arguments of the log
			// call.
			return logMessage.apply(stringAppend.apply(message, null, globals).crossCons(env.lookupVariable(Symbols.VbLogLevelErrorAtom).crossCons(Compound.nil)), null, globals);
		}
		public Flowable RunSetup(Environment env, Globals globals)
		{
			return DefineEvaluatorProcedures(env, globals);
		}
		public Flowable DefineEvaluatorProcedures(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.MapSegmentAtom).apply(new AmbClosureAtom(10, env, globals).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Replaces the closure-10 mapping of Decls with the CorrectFixedLenStrings result for
			// the current library.
			env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.CorrectFixedLenStringsAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.DeclsForLibraryAtom, env.lookupVariable(Symbols.GethashAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.PrevNativeDeclsAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((object)env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(Symbols.RemhashAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.PrevNativeDeclsAtom).crossCons(Compound.nil)), null, globals) : env.setVariable(Symbols.DeclsForLibraryAtom, env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil, null, globals))).forceAllSolutions();
			((object)env.lookupVariable(Symbols.EqualQueryAtom).apply(((Sexp)NativeDeclarationAtoms.StructuresAtom).crossCons(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ? env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.NativeDeclarationUnionAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons(Compound.nil)), null, globals)) : env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.StructureDeclarationUnionAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The steps run innermost first: group P/Invoke declarations, then order them
			// alphabetically, then check order statistics. The result replaces ResultantDecls.
			env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.CheckOrderStatsAtom).apply(env.lookupVariable(Symbols.OrderDeclarationAlphabeticallyAtom).apply(env.lookupVariable(Symbols.GroupPinvokeDeclarationsAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// Reuses the GeneratesNativeClass call shape from BuildListCall, passing the merged
			// ResultantDecls instead of the raw Decls.
			return env.lookupVariable(Symbols.GeneratesNativeClassAtom).apply(env.lookupVariable(Symbols.SafeDeclsQueryAtom).crossCons(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(Compound.nil))), null, globals);
		}
		public Flowable ParseSingleNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Same single-argument test as ParseSingleForm. Here the argument is bound directly to
			// DeclAtom without expansion.
			if(!(GlobalFunctions.Eq(exp, Compound.nil) || !GlobalFunctions.Eq(exp.cdr, Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.DeclAtom, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable DefineListProcedures(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.PrevStatPvAtom, env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.DeclPvAtom, RunQuery(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NewResultAtom, Evaluate(env, globals))).forceAllSolutions();
			// NewResult is passed through ConvertToExpressionBodiedMember before the return step
			// reads it.
			env.setVariable(Symbols.NewResultAtom, env.lookupVariable(Symbols.ConvertToExpressionBodiedMemberAtom).apply(env.lookupVariable(Symbols.NewResultAtom).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// When the EmptySegment test on PrevStatPv yields FALSE, PercentSeq receives
			// PrevStatPv's elements followed by NewResult. Otherwise NewResult alone is returned.
			return (object)env.lookupVariable(Symbols.EmptySegmentAtom).apply(env.lookupVariable(Symbols.PrevStatPvAtom).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(Symbols.PercentSeqAtom).apply(env.lookupVariable(Symbols.PrevStatPvAtom).crossAppend(env.lookupVariable(Symbols.NewResultAtom).crossCons(Compound.nil)), null, globals) : env.lookupVariable(Symbols.NewResultAtom);
		}
	}
}

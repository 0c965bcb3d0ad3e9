/*
 * Rewrites an argument list of s-expressions by one of four pattern rules chosen by closureid,
 * then calls the function bound to VbObjectMarker with the rebuilt list. Matching works on lazy
 * streams of binding frames. Each Match method returns one of three things: a frame (a single
 * match), KStream.theEmptyStream (no match), or a stream built with flatmap or interleave. The
 * continuations of those streams are GenericInternalFunction and GenericPromise objects that carry
 * this closure, a numeric label and a state array, and call maps each label back to the next
 * matcher step. The label and the order of state entries must therefore agree between the place
 * that creates a continuation and the matching case in call. apply adjoins a matching frame to env
 * and runs the rule's Build method, which reads the bindings back with lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Closure over an environment whose apply rewrites an argument list by one of four rules
	/// chosen by closureid. Every GenericInternalFunction and GenericPromise built in this class
	/// passes this instance and a label that call handles. Adding a new continuation therefore
	/// needs a new case in call that reads the same state layout.
	/// </summary>
	[global::System.Serializable()]
	public class MatchClosure: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule selector, read by apply's switch and carried over by getcopy. Rule 0 inserts a
		/// Style property, 1 drops a data-format element, 2 moves an AutoSize property to the end,
		/// and 3 inserts an Enabled property. Any other value leaves both expansion and result null
		/// in apply, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Takes the rule id and the environment. The environment is handed to the base
		/// ClosureAtom, and apply, call and the Build methods reach it through the inherited env.
		/// </summary>
		public MatchClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the selected rule's matcher on args. exp decides how matches are returned. When exp
		/// is ParserSymbols.Callxoperator, every matching frame is built lazily through a flatmap.
		/// Otherwise only the head frame is adjoined to env and built, and any further matches are
		/// ignored.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a branch or the no-match check assigns it, and the final return
			// hands back whatever was set.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the matcher's stream of frames. It stays null for an unknown closureid, which
			// skips the no-match check below.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = null;
			switch (closureid)
			{
				// Rule 3 needs three things: a shape or line type expression first, a name second,
				// and then properties that include no Enabled property. It rebuilds the list with
				// an Enabled property set to Globals.FALSE placed between the name and the
				// properties.
				case 3: 
					// In the Callxoperator branch, label 25 maps to the case in call that repeats
					// this adjoin-and-build step for each frame of the stream.
					expansion = MatchShapeOrLineArgs(args, env, globals);
					// Failure is signalled by the shared KStream.theEmptyStream instance and
					// tested by reference. Every matcher must return that exact object, not some
					// other empty stream.
					if (expansion != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The frame binds only what matching found (CtrlType, Name, Properties).
						// Adjoining it to env lets lookupVariable also reach VbObjectMarker and
						// VbProp, which the frame does not bind.
						if (exp != ParserSymbols.Callxoperator)
							result = BuildShapeOrLineWithEnabled(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) expansion.getHead())), globals);
						else //case Promised environment
							result = expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { globals }));
					}
					break;
				// Rule 2 needs ObjectType and Name, then properties that include a three-argument
				// AutoSize property with at least one more element after it. It rebuilds the list
				// with that AutoSize property moved to the very end; label 14 is the per-frame
				// build step.
				case 2: 
					expansion = MatchAutoSizeArgs(args, env, globals);
					if (expansion != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
							result = BuildWithAutoSizeLast(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) expansion.getHead())), globals);
						else //case Promised environment
							result = expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { globals }));
					}
					break;
				// Rule 1 looks for an element anywhere in the list that is a VbObjectMarker
				// expression whose type argument names DataFormatName. It rebuilds the list
				// without that element; label 10 is the per-frame build step.
				case 1: 
					expansion = MatchDataFormatArgs(args, env, globals);
					if (expansion != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
							result = BuildWithoutDataFormat(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) expansion.getHead())), globals);
						else //case Promised environment
							result = expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
					}
					break;
				// Rule 0 needs an OptionButtonName type (plain or VBName-qualified) first, a name
				// second, and properties that include no Style property. It rebuilds the list with
				// a Style property placed before the properties; label 6 is the per-frame build
				// step.
				case 0: 
					expansion = MatchOptionButtonArgs(args, env, globals);
					if (expansion != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
							result = BuildOptionButtonWithStyle(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) expansion.getHead())), globals);
						else //case Promised environment
							result = expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
					}
					break;
				default: 
					break;
			
			}
			// Reached when the chosen matcher found nothing. A Callxoperator request gets the
			// empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException. Example: rule 1 applied to a list with no data-format
			// element, with a SymbolAtom as exp, returns that symbol.
			if (expansion == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.Callxoperator)
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		
		/// <summary>
		/// Makes a closure over another environment with the same closureid, so the copy applies
		/// the same rule against the new env.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher. label picks the step, and state is the array stored when the
		/// continuation was created. arg is the value the stream operation supplies, a frame for
		/// flatmap steps. The promise labels (22, 19 to 15, 13, 11, 9, 3 and 1) ignore arg and take
		/// everything from state. Labels 25, 14, 10 and 6 finish rules 3, 2, 1 and 0 by building.
		/// An unknown label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Rule 3 build step, run once per matching frame. The adjoined environment is also
				// written to the static InternalFunction.addjoinresult. Build cases 25, 14, 10 and
				// 6 all write that field, so it reflects whichever of them ran last.
				case 25: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = BuildShapeOrLineWithEnabled(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// State is {arguments after the type, env, globals} from MatchShapeOrLineArgs. arg
				// is a frame that already binds CtrlType, and matching continues with the name.
				case 24: 
					result = MatchShapeOrLineName((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Resumes the property scan when a non-Enabled check returned more than one frame.
				// State is {remaining list, segment start, globals}. The closure's own env field
				// takes the place of a state entry; it is the same environment apply passed to the
				// matcher.
				case 23: 
					result = MatchPropsWithoutEnabled((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Promise from MatchPropsWithoutEnabled. State is {list at that point, segment
				// start, frame before Properties was bound, env, globals}. It re-runs the
				// non-Enabled check on the current element against that earlier frame, then
				// continues the scan from the next element through label 21.
				case 22: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp2 = MatchNonEnabledProperty(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					result = exp2.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, state[1], state[4] }));
					break;
				// Same continuation as label 23, reached through the flatmap built by label 22.
				case 21: 
					result = MatchPropsWithoutEnabled((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// After the type choice succeeds, binds the type expression in state[0] as
				// CtrlType in the resulting frame.
				case 20: 
					result = BindControlType((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Labels 19 to 15 chain the five type alternatives after plain Shape. 19 tries
				// ShapeX1 and defers to 18 for ShapeX2, then 17 tries ShapeX3, 16 tries Line and
				// 15 tries LineX. All of them pass the same state {type expression, saved frame,
				// env, globals}, so each alternative starts from the frame saved before the first
				// try.
				case 19: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp3 = MatchShapeX1Alternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = exp3.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 18: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp4 = MatchShapeX2Alternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = exp4.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 17: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp5 = MatchShapeX3Alternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = exp5.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 16: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp6 = MatchLineAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = exp6.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				// Last alternative. No promise is added, so the chain of type choices ends here.
				case 15: 
					result = MatchLineXAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Rule 2 build step for each frame. It follows the pattern of label 25 but calls
				// BuildWithAutoSizeLast.
				case 14: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = BuildWithAutoSizeLast(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Promise from MatchBeforeAutoSize. It retries one element further along, starting
				// from the frame saved before Before was bound, so Before now also covers the
				// element just tested. This enumerates later AutoSize positions, with earlier ones
				// falling inside Before.
				case 13: 
					result = MatchBeforeAutoSize(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// After an AutoSize property matched, arg carries Value and DefaultFlag1. state[0]
				// is the list after that property, which is then split into After and
				// LastProperty.
				case 12: 
					result = MatchAfterAutoSize((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Promise from MatchAfterAutoSizeSegment. It retries with the After segment one
				// element longer, from the frame saved before After was bound.
				case 11: 
					result = MatchAfterAutoSizeSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Rule 1 build step for each frame. It adjoins the frame and calls
				// BuildWithoutDataFormat.
				case 10: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = BuildWithoutDataFormat(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Promise from MatchBeforeDataFormat. It looks for another data-format element
				// further along, with the current one kept inside Before.
				case 9: 
					result = MatchBeforeDataFormat(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// The data-format element matched. This binds everything after it in the outer
				// list (state[0]) as After.
				case 8: 
					result = MatchAfterDataFormat((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// The element's type matched DataFormatName. This binds the element's remaining
				// arguments (state[0]) as a segment in the frame.
				case 7: 
					result = MatchDataFormatObjectRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Rule 0 build step for each frame. It adjoins the frame and calls
				// BuildOptionButtonWithStyle.
				case 6: 
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					result = BuildOptionButtonWithStyle(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// The type matched. This binds the next argument as Name and scans what follows as
				// properties.
				case 5: 
					result = MatchOptionButtonName((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Resumes MatchPropsWithoutStyle with a frame from a non-singleton check. State is
				// {advanced list, segment start, env, globals}. The frame goes in third place in
				// the call here, whereas labels 21 and 23 pass env third and the frame fourth.
				case 4: 
					result = MatchPropsWithoutStyle((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Promise from MatchStyleRestSegment. It extends the Rest segment by one element,
				// starting from the frame saved before Rest was bound.
				case 3: 
					result = MatchStyleRestSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Type is already bound in arg. This tries the two accepted forms of the type
				// expression.
				case 2: 
					result = MatchOptionButtonTypeChoice((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Deferred second form from MatchOptionButtonTypeEither: the VBName-qualified
				// TypeDotMarker type.
				case 1: 
					result = MatchOptionButtonQualifiedType((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// The qualified type's first argument matched VBName. The remaining arguments must
				// be a single OptionButtonName id.
				case 0: 
					result = MatchOptionButtonClassTail((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				default: 
					break;
			
			}
			return result;
		}

						/// <summary>
						/// Starts rule 3 from an empty frame. An empty argument list fails at once.
						/// Otherwise the first element goes through the type choice, and each frame
						/// it yields continues through label 24 with the remaining elements.
						/// </summary>
						public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeOrLineArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = this.MatchShapeOrLineType(exp.car, cframe, env, globals);
						return expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Binds the element after the type as Name and scans the rest as properties. When
				/// nothing follows the type, the rule fails. Example: with remaining list (N P1
				/// P2), Name becomes N and (P1 P2) is scanned.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeOrLineName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					// Both list arguments start at the same cell. The first is the moving cursor
					// and the second is the fixed start of the Properties segment. This method
					// takes env before the frame, unlike the other segment matchers here.
					return this.MatchPropsWithoutEnabled(exp, exp, env, cframe, globals);
				}

				/// <summary>
				/// Binds Properties to a segment that starts at iseg and grows as elements pass the
				/// non-Enabled check. If any element is an Enabled property, the rule fails. A
				/// check that returns a frame continues the loop in place; one that yields several
				/// frames hands the rest of the scan to label 23 for each. Example: (P1 P2) ends
				/// with Properties covering P1 and P2, while (P1 E P2), with E an Enabled property,
				/// fails at E.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropsWithoutEnabled(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					// Frame before Properties is bound. Promise 22 restarts from it.
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					// The Enabled checks thread this frame, which lacks the Properties binding.
					// The frame that does carry Properties (cframe) is what the end check returns.
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = cframe;
					// The segment object is mutable, and the frame already refers to it. setEnd
					// below moves its end as elements are accepted, so the binding grows without
					// rebinding.
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Properties, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchEndOfShapeProps(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, iseg, savedEnv, env, globals }));
						// An Enabled property at this position makes the whole match fail; it is
						// not skipped.
						if ((iresult = this.MatchNonEnabledProperty(exp.car, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) iresult, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							exp = exp.cdr;
							if (iresult.isSingletonStream())
								iresult = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) iresult.getHead();
							else
								return iresult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp, iseg, globals }));
						}
						else
							return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						// Extends Properties past the element just accepted, keeping the segment
						// end level with the cursor.
						iresultSegFinal.setEnd(exp);
					}
					// The loop leaves only with the list exhausted, or empty from the start. This
					// returns cframe with Properties covering every element after the name,
					// possibly none.
					return this.MatchEndOfShapeProps(exp, cframe, env, globals);
				}

				/// <summary>
				/// Inverts MatchEnabledProperty. It returns cframe unchanged when exp is not an
				/// Enabled property and fails when it is. Any frame from the positive check is
				/// discarded.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonEnabledProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (this.MatchEnabledProperty(exp, cframe, env, globals) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return cframe;
				}

				/// <summary>
				/// Succeeds only on an exhausted list, returning the frame with its bindings.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfShapeProps(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts exp when wfeFunctorCheckExpression recognises it as a VbProp expression.
				/// The cdr of the returned expression is the property's argument list, which
				/// MatchEnabledPropertyArgs checks. Anything else fails.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnabledProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
						return this.MatchEnabledPropertyArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// A property here has three arguments: name, value and a trailing element, or two
				/// (name and value) as built by rule 3. Any other length is never treated as Enabled.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnabledPropertyArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Only the first argument is compared; the value and any trailing element are
					// not examined. A two-argument Enabled property produced by rule 3 therefore
					// counts too, so rule 3's output does not match rule 3 again.
					if (exp.Length() == 3 || exp.Length() == 2)
					{
						if (!exp.car.equalp(SexpressionAtomTable.EnabledName))
						{
							return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return cframe;
						}
					}

					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Runs the six-way type choice on exp, then binds exp itself as CtrlType in each
				/// resulting frame through label 20. CtrlType therefore holds the whole type
				/// expression, not just its tag.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeOrLineType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_flow = null;
					var_flow = this.MatchShapeOrLineTypeChoice(exp, cframe, env, globals);
					return var_flow.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp, env, globals }));
				}

				/// <summary>
				/// Adds CtrlType = exp to the frame and returns the frame as a single match.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.CtrlType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
					return cframe;
				}

				/// <summary>
				/// Tries the plain ShapeName type first and interleaves it with promise 19, which
				/// walks the other five alternatives. savedFrame lets the deferred alternatives
				/// start from the frame as it was before this try.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeOrLineTypeChoice(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_flow = null;
					var_flow = this.MatchShapeType(exp, cframe, env, globals);
					return var_flow.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { exp, savedFrame, env, globals }));
				}

				/// <summary>
				/// Each alternative wrapper forwards to its TypeMarker check. Labels 15 to 19 call
				/// these wrappers.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchLineXType(exp, cframe, env, globals);
				}

				/// <summary>
				/// Line alternative, reached through label 16.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchLineType(exp, cframe, env, globals);
				}

				/// <summary>
				/// ShapeX3 alternative, reached through label 17.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX3Alternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchShapeX3Type(exp, cframe, env, globals);
				}

				/// <summary>
				/// ShapeX2 alternative, reached through label 18.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX2Alternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchShapeX2Type(exp, cframe, env, globals);
				}

				/// <summary>
				/// ShapeX1 alternative, reached through label 19.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX1Alternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchShapeX1Type(exp, cframe, env, globals);
				}

				/// <summary>
				/// Accepts a TypeMarker expression and checks its argument list against LineXTag.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchLineXTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The argument list must hold exactly one element, equal to LineXTag by
					// equalp; extra or missing arguments fail. Example: arguments (LineXTag)
					// match, while (LineXTag X) does not.
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LineXTag))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a TypeMarker expression whose only argument is LineName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchLineTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.LineName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a TypeMarker expression whose only argument is ShapeX3Tag.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX3Type(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchShapeX3TypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX3TypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.ShapeX3Tag))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a TypeMarker expression whose only argument is ShapeX2Tag.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX2Type(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchShapeX2TypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX2TypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.ShapeX2Tag))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a TypeMarker expression whose only argument is ShapeX1Tag.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX1Type(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchShapeX1TypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeX1TypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.ShapeX1Tag))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a TypeMarker expression whose only argument is ShapeName. It is the
				/// first alternative tried by MatchShapeOrLineTypeChoice.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchShapeTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.ShapeName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Calls the function bound to VbObjectMarker with CtrlType, Name, a new Enabled
				/// property, then the elements of Properties. Example: type T, name N and
				/// Properties (P1 P2) give the list T N E P1 P2, where E is the new property.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildShapeOrLineWithEnabled(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vvkont = env.lookupVariable(ParserSymbols.VbObjectMarker);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vpat = env.lookupVariable(ParserSymbols.CtrlType);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vone = env.lookupVariable(ParserSymbols.Name);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vwfe = env.lookupVariable(ParserSymbols.VbProp);
					// The new property comes from calling the VbProp function on (EnabledName,
					// Globals.FALSE). That argument list is created on first use and cached in
					// SexpressionAtomTable.UnsetCompound51, so later calls pass the same Compound
					// instance. crossCons adds single values and crossAppend splices the
					// Properties segment before Compound.nil.
					return vvkont.apply(vpat.crossCons(vone.crossCons(vwfe.apply((SexpressionAtomTable.UnsetCompound51 != null) ? SexpressionAtomTable.UnsetCompound51 : (SexpressionAtomTable.UnsetCompound51 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.EnabledName, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Properties).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				}

				/// <summary>
				/// Binds the first two arguments as ObjectType and Name, failing if either is
				/// missing. It then searches the remaining elements for the AutoSize property.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAutoSizeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ObjectType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					// The Before segment starts empty at the third argument.
					return this.MatchBeforeAutoSize(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Tries each split point in turn. Before covers the elements from iseg up to the
				/// cursor, and MatchAutoSizeAndAfter tests whether the cursor element is AutoSize.
				/// The first hit is returned interleaved with promise 13, which continues the
				/// search past it. Example: in (P1 A P2 P3), with A an AutoSize property, the match
				/// comes at the second position with Before = (P1).
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeAutoSize(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Frame without Before. Promise 13 restarts from it, so a retry binds Before
					// afresh.
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Before, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchAutoSizeAndAfter(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iseg, savedEnv, env, globals }));
						// A non-matching element joins Before.
						exp = exp.cdr;
						iresultSegFinal.setEnd(exp);
					}
					// Called on an empty list, which MatchAutoSizeAndAfter rejects, so a list
					// without an AutoSize property fails.
					return this.MatchAutoSizeAndAfter(exp, cframe, env, globals);
				}

				/// <summary>
				/// Tests the cursor element for AutoSize. For each resulting frame, the elements
				/// after it continue through label 12.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAutoSizeAndAfter(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = this.MatchAutoSizeProperty(exp.car, cframe, env, globals);
						return expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// After covers the elements following AutoSize except the last one.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterAutoSize(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchAfterAutoSizeSegment(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Grows After until exactly one element is left, which becomes LastProperty. If
				/// AutoSize was already the final element, this list is empty and the match fails,
				/// so a list already ending in AutoSize is not rewritten. Example: (P2 P3) gives
				/// After = (P2) and LastProperty = P3.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterAutoSizeSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					// The segment end moves with setEnd in the loop while the frame keeps
					// referring to the same object.
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.After, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchLastProperty(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, savedEnv, env, globals }));
						exp = exp.cdr;
						iresultSegFinal.setEnd(exp);
					}
					return this.MatchLastProperty(exp, cframe, env, globals);
				}

				/// <summary>
				/// Succeeds only on a one-element list, binding that element as LastProperty.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LastProperty, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						return cframe;
					}
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a VbProp expression and passes its argument list to the AutoSize
				/// argument check.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAutoSizeProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
						return this.MatchAutoSizePropertyArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Needs exactly three arguments, the first equal to AutoSizeName. It binds the
				/// second as Value and the third as DefaultFlag1. An AutoSize property with two
				/// arguments does not match.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAutoSizePropertyArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp.Length() == 3)
					{
						if (!exp.car.equalp(SexpressionAtomTable.AutoSizeName))
						{
							return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
							return cframe;
						}
					}

					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Calls the VbObjectMarker function with ObjectType, Name, Before and After
				/// spliced in, LastProperty, and the AutoSize property last. Example: T, N, Before
				/// (P1), After (P2) and LastProperty P3 give T N P1 P2 P3 followed by the rebuilt
				/// AutoSize property.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWithAutoSizeLast(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vvkont = env.lookupVariable(ParserSymbols.VbObjectMarker);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vtype = env.lookupVariable(ParserSymbols.ObjectType);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vone = env.lookupVariable(ParserSymbols.Name);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbefore = env.lookupVariable(ParserSymbols.Before);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vafter = env.lookupVariable(ParserSymbols.After);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vlast = env.lookupVariable(ParserSymbols.LastProperty);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vwfe = env.lookupVariable(ParserSymbols.VbProp);
					// The AutoSize property is rebuilt by calling the VbProp function on
					// AutoSizeName, Value and DefaultFlag1, so it keeps its original second and
					// third arguments.
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vautosize = vwfe.apply(SexpressionAtomTable.AutoSizeName.crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(env.lookupVariable(ParserSymbols.DefaultFlag1).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					return vvkont.apply(vtype.crossCons(vone.crossCons(vbefore.crossAppend(vafter.crossAppend(vlast.crossCons(vautosize.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
				}

				/// <summary>
				/// Rule 1 binds nothing before the search. Before starts empty at the first
				/// argument, so the data-format element may sit at any position.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return this.MatchBeforeDataFormat(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Same structure as MatchBeforeAutoSize. Before grows from iseg, and each position
				/// is tested with MatchDataFormatAndAfter. The first hit is interleaved with
				/// promise 9 for later positions. Example: in (A D B), with D the data-format
				/// element, the match comes at the second position with Before = (A).
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeDataFormat(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Before, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchDataFormatAndAfter(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, savedEnv, env, globals }));
						exp = exp.cdr;
						iresultSegFinal.setEnd(exp);
					}
					// Called on an empty list, which fails, so a list without the element is not
					// rewritten.
					return this.MatchDataFormatAndAfter(exp, cframe, env, globals);
				}

				/// <summary>
				/// Tests the cursor element. For each resulting frame, the elements after it are
				/// bound as After through label 8.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatAndAfter(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = this.MatchDataFormatObject(exp.car, cframe, env, globals);
						return expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Binds all elements after the removed one as After; this step cannot fail.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterDataFormat(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.BindAfterDataFormat(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// The After segment runs from exp to Compound.nil, so it may be empty when the
				/// removed element was last.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterDataFormat(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.After, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					return cframe;
				}

				/// <summary>
				/// Accepts an expression recognised with VbObjectMarker and checks its argument
				/// list.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatObject(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbObjectMarker)) != null)
						return this.MatchDataFormatObjectArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// The object's first argument must be a TypeMarker expression naming
				/// DataFormatName. For each resulting frame, the remaining arguments are bound
				/// through label 7. An object with no arguments fails.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatObjectArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = this.MatchDataFormatType(exp.car, cframe, env, globals);
						return expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatObjectRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.BindDataFormatObjectRest(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Binds the object's arguments after its type as a segment that runs to the end of
				/// that argument list.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDataFormatObjectRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					return cframe;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchDataFormatTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Needs exactly one argument, equal to DataFormatName by equalp.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataFormatTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.DataFormatName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Returns cframe when exp is not a Style property and fails when it is. Bindings
				/// made inside the Style check, such as Rest, are discarded.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonStyleProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (this.MatchStyleProperty(exp, cframe, env, globals) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return cframe;
				}

				/// <summary>
				/// Succeeds only on an exhausted list, returning cframe.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfProps(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts a VbProp expression and passes its argument list to
				/// MatchStylePropertyArgs.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStyleProperty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
						return this.MatchStylePropertyArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// A Style property is any VbProp whose first argument equals StyleName, whatever
				/// its number of arguments. The arguments after StyleName are matched against Rest.
				/// If the frame already binds Rest, they are compared element by element; otherwise
				/// they are bound as a new segment.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStylePropertyArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SexpressionAtomTable.StyleName))
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					exp = exp.cdr;
					if (cframe.getValue(ParserSymbols.Rest) != null)
						return this.MatchBoundStyleRest(exp, cframe, env, globals);
					return this.MatchStyleRestSegment(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Calls the VbObjectMarker function with Before followed by After, leaving out the
				/// data-format element. Example: Before (A) and After (B) give (A B).
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWithoutDataFormat(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vvkont = env.lookupVariable(ParserSymbols.VbObjectMarker);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbefore = env.lookupVariable(ParserSymbols.Before);
					return vvkont.apply(vbefore.crossAppend(env.lookupVariable(ParserSymbols.After).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}

				/// <summary>
				/// Starts rule 0 from an empty frame. The first argument must be an
				/// OptionButtonName type, and each resulting frame continues through label 5 with
				/// the remaining arguments.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansion = this.MatchOptionButtonType(exp.car, cframe, env, globals);
						return expansion.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Binds the next argument as Name and scans the remaining elements as Props. When
				/// nothing follows the type, the rule fails.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
					}
					else
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return this.MatchPropsWithoutStyle(exp, exp, cframe, env, globals);
				}

				/// <summary>
				/// Binds Props to a growing segment from iseg and tests each element against
				/// savedEnv, which lacks Props. A Style property ends the loop through
				/// MatchEndOfProps on a non-empty list, which fails, so any Style property blocks
				/// the rewrite. Example: (P1 P2) yields Props = (P1 P2), while (P1 S P2), with S a
				/// Style property, fails.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropsWithoutStyle(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					// Threaded through the Style checks in place of cframe, and replaced on each
					// success by the frame the check returns.
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchNonStyleProperty(exp.car, savedEnv, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							exp = exp.cdr;
							// A single frame continues in place. Several frames each resume
							// through label 4, with the advanced cursor and the same segment
							// start.
							if (r.isSingletonStream())
								savedEnv = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) r.getHead();
							else
								return r.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
						}
						else
							return this.MatchEndOfProps(exp, cframe, env, globals);
						// Props now covers the element just accepted.
						iresultSegFinal.setEnd(exp);
					}
					// Exhausted list: returns cframe with Props covering all elements after the
					// name, possibly none.
					return this.MatchEndOfProps(exp, cframe, env, globals);
				}

				/// <summary>
				/// Binds Rest to a segment from iseg that grows until the list is exhausted, since
				/// MatchEndAfterRest accepts only the empty list. The final frame has Rest covering
				/// every argument after StyleName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStyleRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iresultSegFinal = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) iresultSegFinal));
					while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if ((r = this.MatchEndAfterRest(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, savedEnv, env, globals }));
						exp = exp.cdr;
						iresultSegFinal.setEnd(exp);
					}
					return this.MatchEndAfterRest(exp, cframe, env, globals);
				}

				/// <summary>
				/// Used when Rest is already bound. It walks the bound segment from its start to
				/// its end cell and requires exp to hold equal elements (by equalp) in the same
				/// order, then requires exp to end there. A binding that is not a SegmentAtom
				/// raises an exception. Example: Rest bound to (1 2) accepts (1 2) and rejects (1 2
				/// 3), (1) and (1 3).
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundStyleRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iprim = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iprim2 = null;
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = cframe.getBinding(ParserSymbols.Rest).firstValue();
					if (binding is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
					{
						global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) binding);
						iprim = seg.getEnd();
						iprim2 = seg.getStart();
					}
					else
						throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
					// The walk stops when it reaches the segment's end cell, compared by
					// reference, not by counting elements.
					while (iprim2 != iprim)
					{
						if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							if (!exp.car.equalp(iprim2.car))
								return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						iprim2 = iprim2.cdr;
						exp = exp.cdr;
					}
					return this.MatchEndAfterBoundRest(exp, cframe, env, globals);
				}

				/// <summary>
				/// Succeeds only when the compared arguments end exactly where the bound segment
				/// ended.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Succeeds only on an empty remainder.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Binds the whole first argument as Type before its form is checked. The form
				/// check then runs on that frame through label 2, and if the check fails the frame
				/// is dropped.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_flow = null;
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
					var_flow = cframe;
					return var_flow.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeChoice(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchOptionButtonTypeEither(exp, cframe, env, globals);
				}

				/// <summary>
				/// Tries the plain TypeMarker form first. It is interleaved with promise 1 for the
				/// VBName-qualified TypeDotMarker form, and both start from savedEnv.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeEither(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.environments.Frame savedEnv = cframe;
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
					r = this.MatchOptionButtonTypeMarker(exp, cframe, env, globals);
					return r.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, savedEnv, env, globals }));
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonQualifiedType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return this.MatchOptionButtonTypeDot(exp, cframe, env, globals);
				}

				/// <summary>
				/// Qualified form: a TypeDotMarker expression whose arguments are an IdMarker
				/// naming VBName, followed by exactly one IdMarker naming OptionButtonName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeDot(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
						return this.MatchOptionButtonTypeDotArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// MatchVbLibraryId checks the first argument. For each resulting frame, the
				/// remaining arguments go to MatchOptionButtonClassTail through label 0. An empty
				/// argument list fails.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeDotArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return this.MatchVbLibraryId(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Exactly one argument must remain, and it must be an IdMarker expression whose
				/// single argument is OptionButtonName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonClassTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						return this.MatchOptionButtonClassId(exp.car, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonClassId(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
						return this.MatchOptionButtonClassName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonClassName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.OptionButtonName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Accepts an IdMarker expression whose only argument is VBName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbLibraryId(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
						return this.MatchVbLibraryName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbLibraryName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.VBName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Plain form: a TypeMarker expression whose only argument is OptionButtonName.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeMarker(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segexp;
					if ((segexp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
						return this.MatchOptionButtonTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segexp).cdr, cframe, env, globals);
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionButtonTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.OptionButtonName))
						return cframe;
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				/// <summary>
				/// Calls the VbObjectMarker function with Type, Name, a new Style property and then
				/// the elements of Props. Because MatchStylePropertyArgs treats any VbProp with
				/// StyleName first as a Style property, the rebuilt list no longer matches rule 0.
				/// </summary>
				public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOptionButtonWithStyle(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vvkont = env.lookupVariable(ParserSymbols.VbObjectMarker);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vpat = env.lookupVariable(ParserSymbols.Type);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vone = env.lookupVariable(ParserSymbols.Name);
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vwfe = env.lookupVariable(ParserSymbols.VbProp);
					// The new property comes from calling the VbProp function on (StyleName,
					// Integer0, FALSE). That argument list is built on first use and cached in
					// SexpressionAtomTable.UnsetCompound55, so later calls share one Compound
					// instance.
					return vvkont.apply(vpat.crossCons(vone.crossCons(vwfe.apply((SexpressionAtomTable.UnsetCompound55 != null) ? SexpressionAtomTable.UnsetCompound55 : (SexpressionAtomTable.UnsetCompound55 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.StyleName, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.Integer0, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				}
			}


}

/*
 * Implements four one-argument procedures for the Kablok evaluator in one closure type, chosen by
 * an integer id. apply picks a frame builder by id; the builder binds the single argument to one
 * symbol (Msgbox, Defbutton, Icon or Button), or returns the empty stream when the argument list
 * does not hold exactly one element. The matching body then runs in the closure's environment
 * extended by that frame. Each body looks up helper procedures by symbol and calls them with
 * argument lists built by crossCons onto Compound.nil. Three of the bodies build a one-element
 * argument list on first use and keep it in a shared VbNameMappings field.
 */
using System;
using APP = Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	/// <summary>
	/// Marked serializable, so closureid travels with the rest of the closure atom's state.
	/// </summary>
	[System.Serializable]
    public class BooleanClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Chooses which body apply runs: 3 runs ApplyFirst, 2 ApplySecond, 1 ApplyThird and 0
		/// ApplyFourth. It is public and can be changed after construction.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals parameter is not used here. Only the id is stored, and the environment goes
		/// to the ClosureAtom base, which exposes it as env for apply.
		/// </summary>
		public BooleanClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Runs the body chosen by closureid in two steps. First it builds a frame from args, then
		/// it evaluates the body in env adjoined with that frame's head. If no frame can be built,
		/// it falls back on exp instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// res1 holds the result. curr holds what the frame builder returned, either a frame or
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null, curr = null;
			// An id outside 0 to 3 matches no case, so curr stays null. The empty-stream fallback
			// below then does not fire, and null is returned.
			switch (closureid)
			{
				// The ids are checked in descending order, but each case is independent. For
				// example, id 3 binds Msgbox and runs ApplyFirst.
				case 3:
					curr = CreateFirstFrame(args, env, globals);
					// The head of the returned frame is cast to Frame and adjoined to the closure
					// environment, so the body can see the bound parameter on top of the captured
					// bindings.
					if (!Object.ReferenceEquals(curr, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						res1 = ApplyFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr.getHead()), globals);
				break;
				case 2:
					curr = CreateSecondFrame(args, env, globals);
					if (!Object.ReferenceEquals(curr, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						res1 = ApplySecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr.getHead()), globals);
				break;
				case 1:
					curr = CreateThirdFrame(args, env, globals);
					if (!Object.ReferenceEquals(curr, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						res1 = ApplyThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr.getHead()), globals);
				break;
				case 0:
					curr = CreateFourthFrame(args, env, globals);
					if (!Object.ReferenceEquals(curr, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						res1 = ApplyFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) curr.getHead()), globals);
				break;
			}
			// Reached when the argument list had zero or more than one element. For example, args
			// (a b) makes the builder return the empty stream, and control comes here instead of
			// running a body.
			if (Object.ReferenceEquals(curr, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The check is by reference against the shared CallxOperator symbol, so an
				// equal-looking but distinct object does not match. A match yields the empty
				// stream.
				if (Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator))
					res1= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// Any other symbol expression is returned unevaluated as the result. Any other
					// kind of expression raises OutOfTheLanguageException carrying exp.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						res1= exp;
					else 
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's result, the fallback value, or null when closureid matched no case.
			return res1;
        }

		/// <summary>
		/// Returns a fresh closure with the same id bound to the given environment. Passing null
		/// for globals has no effect, because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        	{
			return new BooleanClosure(closureid, env, null);
	}

		/// <summary>
		/// Builds the parameter frame for id 3. It starts from the empty PairFrame.nil and returns
		/// either a one-binding frame or the empty stream, which apply tests by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a one-element list. Compound.nil (no arguments) is rejected by the
			// first test, and a non-nil cdr (two or more arguments) by the second.
			if (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
return KStream.theEmptyStream;

			// Binds Msgbox to the sole argument, exp.car, cast to Flowable. ApplyFirst reads that
			// binding back through env.lookupVariable.
			initialFrame = initialFrame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Msgbox, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));

			return initialFrame;
		}

		/// <summary>
		/// Computes Eq of SegmentLength(Msgbox) and VbNameMappings.OneInt. If Eq's head is not
		/// FALSE, it returns SegmentFirst applied to Msgbox. If Eq's head is FALSE, it returns
		/// FALSE when the head of Globals.TRUE is FALSE, and otherwise CiMsgboxBitor applied to
		/// Msgbox.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Outer test: the head of Eq's result compared by reference with Globals.FALSE. Eq
			// receives the two-element list (length, OneInt), built by consing the SegmentLength
			// result onto (OneInt).
			return Object.ReferenceEquals(
				env.lookupVariable(SymbolCatalog.Eq).apply(
					env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Msgbox).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
						.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.OneInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(),
				Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				? (Object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					: env.lookupVariable(SymbolCatalog.CiMsgboxBitor).apply(env.lookupVariable(SymbolCatalog.Msgbox).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
				: env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Msgbox).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same arity check as CreateFirstFrame, but binds the single argument to Defbutton for
		/// ApplySecond.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
return KStream.theEmptyStream;

			// The binding name must match the symbol ApplySecond looks up, or lookupVariable will
			// not find the argument.
			initialFrame = initialFrame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Defbutton, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));

			return initialFrame;
		}

		/// <summary>
		/// Like ApplyFirst, with an extra first step. When EmptySegmentQ reports Defbutton as an
		/// empty segment, the result is ColonId applied to a cached list holding
		/// MsgDefaultButton1Text. Otherwise the length test and SegmentFirst or CiMsgboxBitor
		/// branches of ApplyFirst run on Defbutton.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// Any head other than Globals.FALSE counts as true here, so the empty-segment branch
			// is taken for every non-FALSE answer.
			if (!Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.Defbutton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// ColonId is looked up in the current environment before the argument list is made
				// ready.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(SymbolCatalog.ColonId);
				// Builds the one-element list (MsgDefaultButton1Text) only on first use and keeps
				// it in PendingCompound11. Later calls, from any instance, reuse the same Compound
				// object.
				if (Object.ReferenceEquals(VbNameMappings.PendingCompound11, null))
					VbNameMappings.PendingCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.MsgDefaultButton1Text, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// ColonId receives the cached list itself, so the same argument object is passed
				// on every call.
				result = colonId.apply(VbNameMappings.PendingCompound11, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Same expression as ApplyFirst's body, with every Msgbox lookup replaced by
				// Defbutton.
				result = Object.ReferenceEquals(
					env.lookupVariable(SymbolCatalog.Eq).apply(
						env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Defbutton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
							.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.OneInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(),
					Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					? (Object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
						: env.lookupVariable(SymbolCatalog.CiMsgboxBitor).apply(env.lookupVariable(SymbolCatalog.Defbutton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
					: env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Defbutton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			return result;
		}
		/// <summary>
		/// Same arity check as the other builders. The single argument is bound to Icon for
		/// ApplyThird, and any other list length yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
return KStream.theEmptyStream;

			initialFrame = initialFrame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Icon, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));

			return initialFrame;
		}

		/// <summary>
		/// Follows ApplySecond's pattern on Icon. For an empty segment, the result is ColonId
		/// applied to a cached list holding MsgIconNoneText. Otherwise the length-based choice
		/// between SegmentFirst and CiMsgboxBitor runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// Asks EmptySegmentQ about the one-element list (Icon). A result whose head is not
			// Globals.FALSE selects the default-text branch.
			if (!Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.Icon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(SymbolCatalog.ColonId);
				// Lazily creates the list (MsgIconNoneText) in the shared PendingCompound06 field,
				// so it is allocated only once.
				if (Object.ReferenceEquals(VbNameMappings.PendingCompound06, null))
					VbNameMappings.PendingCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.MsgIconNoneText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				result = colonId.apply(VbNameMappings.PendingCompound06, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Same length test as in ApplyFirst, applied to Icon.
				result = Object.ReferenceEquals(
					env.lookupVariable(SymbolCatalog.Eq).apply(
						env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Icon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
							.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.OneInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(),
					Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					? (Object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
						: env.lookupVariable(SymbolCatalog.CiMsgboxBitor).apply(env.lookupVariable(SymbolCatalog.Icon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
					: env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Icon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			return result;
		}
		/// <summary>
		/// Same arity check again. The single argument is bound to Button for ApplyFourth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
return KStream.theEmptyStream;

			initialFrame = initialFrame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Button, ((Kablok.Runtime.evaluator.streams.Flowable) exp.car)));

			return initialFrame;
		}

		/// <summary>
		/// Follows ApplySecond's pattern on Button. The empty-segment branch passes a cached list
		/// holding MsgButtonsOkText to ColonId.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// EmptySegmentQ is called on the list (Button). Any head other than Globals.FALSE
			// takes the default-text branch.
			if (!Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.Button).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable(SymbolCatalog.ColonId);
				// First use stores the list (MsgButtonsOkText) in PendingCompound18. Later calls
				// skip construction and reuse it.
				if (Object.ReferenceEquals(VbNameMappings.PendingCompound18, null))
					VbNameMappings.PendingCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.MsgButtonsOkText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				result = colonId.apply(VbNameMappings.PendingCompound18, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Same length test as in ApplyFirst, on Button. Only an Eq head of Globals.FALSE
				// leads to the CiMsgboxBitor branch.
				result = Object.ReferenceEquals(
					env.lookupVariable(SymbolCatalog.Eq).apply(
						env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Button).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
							.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.OneInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead(),
					Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					? (Object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
						: env.lookupVariable(SymbolCatalog.CiMsgboxBitor).apply(env.lookupVariable(SymbolCatalog.Button).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
					: env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Button).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Returns whichever branch value was chosen, unchanged. apply passes it straight back
			// to its caller.
			return result;
		}
	}
}

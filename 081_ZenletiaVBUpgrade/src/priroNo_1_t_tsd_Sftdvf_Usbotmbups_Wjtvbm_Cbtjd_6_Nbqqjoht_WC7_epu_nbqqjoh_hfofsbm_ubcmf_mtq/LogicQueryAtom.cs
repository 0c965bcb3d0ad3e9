/*
 * Rewrites an expression into a new call form by trying pattern matchers in a fixed order and
 * building the output from the first one that succeeds. Evaluate reads the head of the value bound
 * to SymbolCatalog.Expression and tests it against eight matchers. It adjoins the winning match's
 * frame to the environment and then builds a call from functions looked up by symbol.
 * EvaluateSecondary does the same for the value bound to SymbolC, using two matchers and a
 * fallback, and is reached from Evaluate's last branch. MatchSymbol is one of its matchers, and
 * the built forms share compounds cached lazily in static fields of VbRuntimeNames.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	public partial class LogicQueryAtom:ClosureAtom
	{
		/// <summary>
		/// Each matcher gets the same head and the empty frame. The first one not returning
		/// KStream.theEmptyStream decides the result, so reordering the branches changes which
		/// rewrite applies when several patterns match. If none match, the method returns
		/// Compound.nil.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp fs = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable star = null;
			Frame empty = PairFrame.nil;
			// The assignment inside the test keeps the matcher's stream in star, so the branch
			// body can take its first element.
			if ((star = m234262(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the matching stream is adjoined, so any later elements of that
				// stream are ignored. Every lookup below runs against this adjoined environment,
				// not the one passed in.
				env = env.adjoin((Frame) star.getHead());
				// Applies CallMarker to a list whose first element is DotMarker applied to
				// ArrowRes(SymbolX) and IdMarker(PendingCompound103), followed by
				// ArrowRes(SymbolZ). PendingCompound103 is built as Compound(Add, nil) on first
				// use, then reused by every branch and every later call.
				return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)), null, globals);
			}
			else
			{
			// Same output shape as the first branch, except that the outer function is looked up
			// as FuncallMarker instead of CallMarker.
			if ((star = m234272(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil)), null, globals);
			}
			else
			{
			// From this branch on, SymbolZ's result is joined with crossCons, where the first two
			// branches use crossAppend. Keep that difference when editing any of these lines.
			if ((star = m234296(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
			if ((star = z1234315(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
			// The output matches the previous branch's shape, plus extra trailing items taken from
			// m234344.
			if ((star = m234342(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				// m234344 runs only after the adjoin, so it sees this match's frame. Its result is
				// crossAppended onto nil and placed after ArrowRes(SymbolZ).
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons(m234344(env, globals).crossAppend((Flowable) Compound.nil))), null, globals);
			}
			else
			{
			// Same as the previous branch, except that the trailing items come from m234380.
			if ((star = m234378(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons(m234380(env, globals).crossAppend((Flowable) Compound.nil))), null, globals);
			}
			else
			{
			// ApplyFirstFunctor is tried only after six other patterns have failed, so a head that
			// also fits an earlier matcher never reaches it.
			if ((star = ApplyFirstFunctor(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				// Adds ArrowRes(SymbolB) after SymbolZ's result, then appends what Evaluate2
				// returns for the environment with this match adjoined.
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Flowable) Compound.nil), null, globals).crossCons(Evaluate2(env, globals).crossAppend((Flowable) Compound.nil)))), null, globals);
			}
			else
			{
			if ((star = z1234451(fs, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				// EvaluateSecondary reads SymbolC from the environment adjoined on the line above,
				// so it must be called after that adjoin.
				return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound103 != null?VbRuntimeNames.PendingCompound103:(VbRuntimeNames.PendingCompound103 = new Compound(VbRuntimeNames.Add, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Flowable) Compound.nil), null, globals).crossCons(EvaluateSecondary(env, globals).crossAppend((Flowable) Compound.nil)))), null, globals);
			}
			else
			{
				empty = PairFrame.nil;
				// When no pattern matches, the result is an empty compound rather than an
				// exception.
				return Compound.nil;
			}
			}
			}
			}
			}
			}
			}
			}
		}

		/// <summary>
		/// Picks a marker compound based on the head of SymbolC's value, and every outcome applies
		/// Segment. m234454 leads to PendingCompound102, which is Compound(AfterUpper, nil).
		/// MatchSymbol leads to PendingCompound101, which is Compound(BeforeUpper, nil). The
		/// fallback emits only SymbolD's result.
		/// </summary>
		public Flowable EvaluateSecondary(Environment env, Globals globals)
		{
			Sexp fs = env.lookupVariable(SymbolCatalog.SymbolC).getHead();
			Flowable star = null;
			Frame empty = PairFrame.nil;
			// Unlike Evaluate, PairFrame.nil is passed directly, not through the local empty.
			if ((star = m234454(fs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				// Applies Segment to DotMarker(ArrowRes(SymbolX), IdMarker(AfterUpper compound))
				// followed by ArrowRes(SymbolD).
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound102 != null?VbRuntimeNames.PendingCompound102:(VbRuntimeNames.PendingCompound102 = new Compound(VbRuntimeNames.AfterUpper, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
			// This branch is checked only when m234454 fails. For example, a head that equalp
			// VbRuntimeNames.Before reaches it and produces the BeforeUpper compound.
			if ((star = MatchSymbol(fs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) star.getHead());
				// Same shape as the m234454 branch, with PendingCompound101 in place of
				// PendingCompound102. Both fields are filled on first use and kept afterwards.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound101 != null?VbRuntimeNames.PendingCompound101:(VbRuntimeNames.PendingCompound101 = new Compound(VbRuntimeNames.BeforeUpper, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				empty = PairFrame.nil;
				// Even with no match, a frame is adjoined before SymbolD is looked up. Here the
				// frame is the head of PairFrame.nil.
				env = env.adjoin((Frame) empty.getHead());
				// Applies Segment to a one-element list holding ArrowRes(SymbolD), with no
				// DotMarker part.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			}
		}

		/// <summary>
		/// Tests expr against VbRuntimeNames.Before with equalp and binds nothing. On success it
		/// returns cframe unchanged, and the caller takes that value's head as the frame to adjoin.
		/// </summary>
		public Flowable MatchSymbol(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(VbRuntimeNames.Before))
			{
				// KStream.theEmptyStream is the failure value that both callers compare against.
				return KStream.theEmptyStream;
			}
			// The caller passes PairFrame.nil here, so a successful match yields that same object.
			return cframe;
		}
	}
}

/*
 * Implements two families of closures for the Kablok evaluator, each choosing one of four bodies
 * by its closureid. On apply, the chosen Build method checks that exactly one argument was passed
 * and binds it to XSymbol in a fresh frame. That frame is adjoined to the captured environment.
 * The matching Apply method then calls EwiLog with the UndeclaredConstantLog value and two
 * constants, forcing that call for its effects, and returns the stream from calling IdKeyword on
 * the first of those constants. When the argument count is wrong, apply falls back on its exp
 * argument and yields an empty stream, the symbol itself, or an exception. The two classes differ
 * only in the constants each case passes.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{

	/// <summary>
	/// Marked serializable so instances can pass through .NET serialization; the closureid field is
	/// a plain int and travels with them.
	/// </summary>
	[System.Serializable()]
	public class SolveAllClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which Build/Apply pair apply uses: 3 goes to BuildArgFrame/ApplyCollected, 2 to
		/// the Second pair, 1 to the Third and 0 to the Fourth. Any other value matches no case and
		/// leaves env_req null. The fallback is then skipped and apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is accepted but not stored; only the environment, passed to the
		/// base class, and the id are kept, so getcopy can pass null for it.
		/// </summary>
		public SolveAllClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The Build method checks args; exp is consulted only when that binding fails. For a
		/// one-element list the result is whatever the selected Apply method returns, otherwise it
		/// is decided by the fallback after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Stays null until a case runs. Afterwards it holds either the new frame or
			// KStream.theEmptyStream, and the check after the switch compares against that
			// sentinel by reference.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_req = null;

	
			switch(this.closureid)
			{
				case 3:
				{
					// The Build method receives this closure's captured env, not anything from the
					// caller, and does not read it. The returned Flowable's head is cast back to a
					// Frame below.
					env_req = BuildArgFrame(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Adjoining extends the captured environment with the new frame, and the
						// Apply method resolves EwiLog, UndeclaredConstantLog and IdKeyword
						// against that extended environment rather than the caller's scope.
						res = ApplyCollected(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				// Cases 2, 1 and 0 follow the same shape as case 3. Their Build methods are
				// identical, so the cases differ only in the constants used by their Apply
				// methods.
				case 2:
				{
					env_req = BuildSecondFrame(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectedSecond(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				case 1:
				{
					env_req = BuildThirdFrame(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectedThird(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				case 0:
				{
					env_req = BuildFourthFrame(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectedFourth(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
			}
			// Reached with the sentinel only when the argument list did not hold exactly one
			// element, e.g. args = () or args = (a b); the outcome then depends on exp alone.
			if (env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison against the catalogue symbol; in that case the call yields
				// an empty stream, meaning no results.
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result stream.
					res = exp;
				}
				else
				{
					// An exp that is neither that symbol nor a SymbolAtom raises
					// OutOfTheLanguageException carrying exp, so a wrong-arity call with such an
					// exp never returns normally.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the Apply result, the empty stream or exp; it is null only for an unmatched
			// closureid.
			return res;
		}

		/// <summary>
		/// Rebinds the same body, chosen by closureid, to a different environment; globals is
		/// passed as null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SolveAllClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Accepts exactly one argument. Tracing the test for args = (a): exp is not nil and
		/// exp.cdr is nil, so the inner expression is false || false, and its negation, true, binds
		/// XSymbol to a. For (a b) the cdr is not nil, and for () exp is nil; both make the inner
		/// expression true, so the empty stream is returned. The env and globals parameters are not
		/// used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the shared empty pair frame and keeps the frame returned by addBinding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				// The Frame is returned directly as the Flowable result, and apply reads it back
				// through getHead.
				return frame;
			}
			
			// The empty-stream sentinel tells apply the arity did not match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs two calls in a fixed order in the extended environment. First EwiLog is applied to
		/// a three-element list: the UndeclaredConstantLog value followed by m244534 and m244526.
		/// Its stream is forced and the result discarded, so only its effects matter. Then
		/// IdKeyword is applied to the one-element list (m244534), and that stream is the closure's
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossCons builds the list from the right: nil, then m244526, then m244534, then the
			// looked-up log value at the head. null is passed as exp to the callee.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.m244534.crossCons(Zenletia.VBUpgrade.MigrationConstants.m244526.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// The argument list is created on first use and stored in MigrationConstants.z1244535,
			// so later calls reuse the same Compound instead of allocating a new one.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.z1244535!=null?MigrationConstants.z1244535:(Zenletia.VBUpgrade.MigrationConstants.z1244535=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.m244534, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check and XSymbol binding as BuildArgFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same sequence as ApplyCollected, but the log call receives z1244525 and m244526, and
		/// IdKeyword is applied to (z1244525), cached in z1244527.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244525.crossCons(Zenletia.VBUpgrade.MigrationConstants.m244526.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.z1244527!=null?MigrationConstants.z1244527:(Zenletia.VBUpgrade.MigrationConstants.z1244527=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.z1244525, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check as BuildArgFrame; returns the sentinel for any other length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same sequence with z1244519 and z1244507 in the log call; IdKeyword gets (z1244519),
		/// cached in m244520.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244519.crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244507.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.m244520!=null?MigrationConstants.m244520:(Zenletia.VBUpgrade.MigrationConstants.m244520=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.z1244519, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check as BuildArgFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same sequence with z1244513 and z1244507; IdKeyword gets (z1244513), cached in m244514.
		/// Case 0 shares its second log constant with case 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The forced log call must stay before the return, since the IdKeyword stream is
			// returned as is and nothing runs the log afterwards.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244513.crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244507.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.m244514!=null?MigrationConstants.m244514:(Zenletia.VBUpgrade.MigrationConstants.m244514=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.z1244513, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}

	/// <summary>
	/// Follows the same dispatch, binding and fallback as SolveAllClosure, and is likewise
	/// serializable; only the constants in its Apply methods differ.
	/// </summary>
	[System.Serializable()]
	public class SolveCollectClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Maps 3 to BuildCollectFrame/ApplyCollectFrame, 2 to the Second pair, 1 to the Third and
		/// 0 to the Fourth; other values give a null result, as in SolveAllClosure.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored, as in SolveAllClosure.
		/// </summary>
		public SolveCollectClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Binds one argument to XSymbol in a frame over the captured environment and runs the
		/// selected body; a wrong arity falls through to the exp-based fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_req = null;

	
			switch(this.closureid)
			{
				case 3:
				{
					env_req = BuildCollectFrame(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The frame extends this.env, the environment given at construction or by
						// getcopy.
						res = ApplyCollectFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				case 2:
				{
					env_req = BuildCollectSecond(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectSecond(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				case 1:
				{
					env_req = BuildCollectThird(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectThird(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
				case 0:
				{
					env_req = BuildCollectFourth(args,env, globals);
					if (!(env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						res = ApplyCollectFourth(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env_req.getHead()), globals);
					}
				}
				break;
			}
			// Same fallback: the CallX operator symbol gives an empty stream, other symbols are
			// returned as they are, and anything else throws.
			if (env_req == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		/// <summary>
		/// Copies keep the closureid, so a copied closure runs the same body in the new
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SolveCollectClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Accepts only a one-element list and binds XSymbol to its element; () and longer lists
		/// return the empty-stream sentinel.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCollectFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The log call gets m244506 and z1244507 after the UndeclaredConstantLog value and is
		/// forced for effect. IdKeyword then gets (m244506), cached in m244508, and its stream is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.m244506.crossCons(Zenletia.VBUpgrade.MigrationConstants.z1244507.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.m244508!=null?MigrationConstants.m244508:(Zenletia.VBUpgrade.MigrationConstants.m244508=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.m244506, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check as BuildCollectFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCollectSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses m244498 and m244472 in the log call; IdKeyword gets (m244498), cached in z1244499.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.m244498.crossCons(Zenletia.VBUpgrade.MigrationConstants.m244472.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.z1244499!=null?MigrationConstants.z1244499:(Zenletia.VBUpgrade.MigrationConstants.z1244499=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.m244498, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check as BuildCollectFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCollectThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses m244492 and m244472 in the log call; IdKeyword gets (m244492), cached in z1244493.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.m244492.crossCons(Zenletia.VBUpgrade.MigrationConstants.m244472.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.z1244493!=null?MigrationConstants.z1244493:(Zenletia.VBUpgrade.MigrationConstants.z1244493=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.m244492, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument check as BuildCollectFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCollectFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses m244486 and m244472 in the log call; IdKeyword gets (m244486), cached in z1244487.
		/// Cases 2, 1 and 0 of this class share m244472 as the last log argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(Zenletia.VBUpgrade.MigrationConstants.m244486.crossCons(Zenletia.VBUpgrade.MigrationConstants.m244472.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.MigrationConstants.z1244487!=null?MigrationConstants.z1244487:(Zenletia.VBUpgrade.MigrationConstants.z1244487=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.MigrationConstants.m244486, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}

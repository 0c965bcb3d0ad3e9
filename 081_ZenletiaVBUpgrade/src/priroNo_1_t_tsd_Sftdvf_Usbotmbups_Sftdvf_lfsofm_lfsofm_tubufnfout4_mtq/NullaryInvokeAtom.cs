/*
 * Defines four pairs of classes, each pairing a TypeConstructor with a ClosureAtom subclass whose
 * methods hold the bodies. A static Define method binds a functor symbol to a new constructor. On
 * an environment not yet initialized, the constructor's execbody attaches method symbols to atoms,
 * each tagged with a closure id. match accepts a one-element list and binds its element to a
 * symbol that the atom bodies later look up. When applied, an atom picks a body by closure id and
 * runs it only for an empty argument list; otherwise it returns the empty stream, echoes a symbol,
 * or throws.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq;
using System;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{
	/// <summary>
	/// Closure with one body, selected by closure id 0, which NullaryInvokeConstructor.execbody
	/// attaches to the method symbol m28150.
	/// </summary>
	[Serializable()]
	public class NullaryInvokeAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up the function bound to z128313 in env and applies it to a one-element argument
		/// list. That list is built by crossCons-ing the value of m28144 onto Compound.nil; m28144
		/// is the symbol NullaryInvokeConstructor.match binds. The exp argument is null, so if that
		/// function rejects its arguments its own fallback sees a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Invoke(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128313).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28144).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Chooses which switch case in apply runs; it is set once in the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env goes to the base ClosureAtom, and apply
		/// receives globals on each call instead.
		/// </summary>
		public NullaryInvokeAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Returns the body's result when args is Compound.nil. For any other args, tmp becomes
		/// theEmptyStream, and the tail decides between the empty stream, the exp symbol, or an
		/// exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// Only case 0 exists here, matching the single atom created in
			// NullaryInvokeConstructor.execbody.
			switch (this.closureid)
			{
				case 0 :
					// The body takes no arguments, so a non-empty list is treated as a failed
					// match rather than an error at this point.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The body runs in this.env, the environment captured at construction,
						// with the head of PairFrame.nil adjoined as a frame. The caller's
						// environment is not used, so lookups inside Invoke resolve against the
						// closure's own scope.
						retval = this.Invoke(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						// Marks the mismatch; the check after the switch compares tmp by reference
						// against the same theEmptyStream instance.
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// In the success path tmp is PairFrame.nil, not theEmptyStream, so this block is
			// skipped and the body's result is returned unchanged.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// If exp is the m28128 symbol, the mismatch is reported as the empty stream. For
				// example, apply((x), m28128, g) returns theEmptyStream, apply((x), someSymbol, g)
				// returns someSymbol, and apply((x), null, g) throws, because null is not a
				// SymbolAtom.
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28128)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						// Reached for a non-symbol exp, including the null exp that the Run and
						// Invoke bodies pass on their inner apply calls.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Rebinds the same body to another environment; passing null globals is harmless because
		/// the constructor discards that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NullaryInvokeAtom(this.closureid, env, null);
		}
	}
	/// <summary>
	/// Registers the type symbol z128317 and, through execbody, attaches one NullaryInvokeAtom
	/// method to an environment.
	/// </summary>
	[Serializable()]
	public class NullaryInvokeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor and returns what defineVariable returns.
		/// Constructing the instance also defines z128317 in the same env, so one call adds two
		/// bindings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNullaryInvoke(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new NullaryInvokeConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized guard keeps m28150 from being defined again when execbody runs on an
		/// environment that is already set up.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28150, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.NullaryInvokeAtom(0, env, globals));
			}
		}
		/// <summary>
		/// Accepts exactly one element. exp == nil is tested first, so exp.cdr is never read on an
		/// empty list. Example: (a) gives a frame binding m28144 to a; nil and (a b) both give
		/// theEmptyStream, the same sentinel apply uses for a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The element is stored without evaluation or type checking; the cast only views
				// exp.car as a Flowable for the Binding.
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28144, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bindings;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes z128315 to the base TypeConstructor, keeps e and g in the inherited fields, then
		/// records z128317 as this constructor's type.
		/// </summary>
		public NullaryInvokeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128315)
		{
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128317;
			// Makes the constructor itself reachable in e under its type symbol, in addition to
			// any functor binding made by DefineNullaryInvoke.
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128317, this);
		}
	}
	/// <summary>
	/// Closure with three bodies selected by closure id. BranchingConstructor.execbody attaches id
	/// 0 to z128145, id 1 to m28226 and id 2 to m28150.
	/// </summary>
	[Serializable()]
	public class BranchingAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to z128301 to a one-element list holding the value of m28106,
		/// the symbol BranchingConstructor.match binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPrimary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128301).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Nests two calls. First, m28298 is applied to the one-element list of m28106's value. Its
		/// result is then crossCons-ed onto a one-element list of z128229's value, forming a
		/// two-element argument list for z128105. C# evaluates the inner apply before the z128229
		/// lookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunComposite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128105).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28298).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128229).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Calls the function bound to m28244 with Compound.nil, so this body uses no bound value
		/// from match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28244).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Values 0, 1 and 2 have cases in apply; execbody creates one atom for each.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// As in NullaryInvokeAtom, the globals argument is dropped; only env reaches the base
		/// class.
		/// </summary>
		public BranchingAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Each case follows the same protocol: an empty args runs one Run body in an extended copy
		/// of this.env, and any other args sets tmp to theEmptyStream for the shared tail below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// Ids map to bodies in reverse of their declaration order: 2 runs RunPrimary, 1 runs
			// RunComposite and 0 runs RunFallback.
			switch (this.closureid)
			{
				case 2 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunPrimary(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunComposite(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunFallback(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Shared mismatch handling for all three cases. It returns theEmptyStream for exp
			// m28128, returns exp itself when it is any other SymbolAtom, and throws otherwise.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28128)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Keeps the closure id, so the copy runs the same body against the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new BranchingAtom(this.closureid, env, null);
		}
	}
	/// <summary>
	/// Registers three BranchingAtom methods. Its type symbol m28318 is also used by
	/// ChainConstructor and NestedConstructor.
	/// </summary>
	[Serializable()]
	public class BranchingConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new BranchingConstructor; the constructor call also defines
		/// m28318 in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBranching(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new BranchingConstructor(env, globals));
		}
		/// <summary>
		/// Runs only for an environment that is not yet initialized, so the three method bindings
		/// are added once per environment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// The closure id passed here decides the body: z128145 gets RunFallback, m28226
				// gets RunComposite, and m28150 gets RunPrimary.
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128145, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.BranchingAtom(0, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28226, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.BranchingAtom(1, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28150, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.BranchingAtom(2, env, globals));
			}
		}
		/// <summary>
		/// Same one-element rule as NullaryInvokeConstructor.match, but it binds m28106, the symbol
		/// each BranchingAtom body looks up. Example: (v) binds m28106 to v; (v w) yields
		/// theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bindings;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses z128303 for the base TypeConstructor and then defines m28318 in e, bound to this
		/// instance.
		/// </summary>
		public BranchingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128303)
		{
			this.env = e;
			this.globals = g;
			// The same type symbol is assigned by BranchingConstructor, ChainConstructor and
			// NestedConstructor, so all three define m28318 in whichever environment they are
			// built with.
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318, this);
		}
	}
	/// <summary>
	/// Three-body closure with the same structure as BranchingAtom. Ids are attached by
	/// ChainConstructor.execbody: 0 to z128145, 1 to m28226, 2 to m28150.
	/// </summary>
	[Serializable()]
	public class ChainAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to m28284 to a one-element list of m28106's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28284).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Applies z281281 and z128105 in the order used by RunComposite: z128281 first receives
		/// the list of m28106's value, and its result, followed by z128229's value, becomes the
		/// two-element argument list for z128105.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunComposed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128105).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128281).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128229).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same call as BranchingAtom.RunFallback: m28244 is applied to Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28244).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public ChainAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Same dispatch and mismatch tail as BranchingAtom.apply. Id 2 runs RunTail, 1 runs
		/// RunComposed and 0 runs RunDefault, each only when args is Compound.nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (this.closureid)
			{
				case 2 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunComposed(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunDefault(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// tmp equals theEmptyStream only if the chosen case saw a non-empty args; a successful
			// body leaves tmp as PairFrame.nil.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28128)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Copies the closure id into an atom over the given env, so method bindings survive
		/// environment copying.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ChainAtom(this.closureid, env, null);
		}
	}
	/// <summary>
	/// Registers three ChainAtom methods under the same symbols BranchingConstructor uses, sharing
	/// type symbol m28318.
	/// </summary>
	[Serializable()]
	public class ChainConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new ChainConstructor; construction also defines m28318 there.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineChain(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new ChainConstructor(env, globals));
		}
		/// <summary>
		/// Guarded by IsInitialized like the other constructors; only the atom class differs from
		/// BranchingConstructor.execbody.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128145, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.ChainAtom(0, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28226, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.ChainAtom(1, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28150, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.ChainAtom(2, env, globals));
			}
		}
		/// <summary>
		/// Binds m28106 to the single element of exp. An empty list or a list of two or more
		/// elements returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bindings;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The base symbol is m28286, the only value that sets this constructor apart from the
		/// other two m28318 constructors.
		/// </summary>
		public ChainConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28286)
		{
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318, this);
		}
	}
	/// <summary>
	/// Three-body closure with the same layout as BranchingAtom and ChainAtom, attached by
	/// NestedConstructor.execbody.
	/// </summary>
	[Serializable()]
	public class NestedAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to z128267 to a one-element list of m28106's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOuter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128267).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// The inner call applies m28264 to the list of m28106's value. Its result heads a
		/// two-element list, ending in z128229's value, that is passed to z128105.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNested(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128105).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28264).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128229).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Applies m28244 to Compound.nil, so this body does not depend on match's binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28244).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public int closureid = 0;
		public NestedAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Dispatches like BranchingAtom.apply: 2 runs RunOuter, 1 runs RunNested, 0 runs RunBase.
		/// A non-empty args goes to the shared tail, which returns theEmptyStream for m28128,
		/// echoes other symbols, and throws for anything else.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (this.closureid)
			{
				case 2 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunOuter(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunNested(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0 :
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = this.RunBase(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())), globals);
					}
					else
					{
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28128)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Rebuilds the atom with the same closure id over env; the null globals is ignored by the
		/// constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NestedAtom(this.closureid, env, null);
		}
	}
	/// <summary>
	/// Registers three NestedAtom methods and the shared type symbol m28318, with z128269 as its
	/// base symbol.
	/// </summary>
	[Serializable()]
	public class NestedConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new NestedConstructor, whose constructor also defines m28318
		/// in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNested(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new NestedConstructor(env, globals));
		}
		/// <summary>
		/// Defines z128145, m28226 and m28150 to the atoms with ids 0, 1 and 2, and only when env
		/// reports it is not yet initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128145, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.NestedAtom(0, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28226, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.NestedAtom(1, env, globals));
				env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28150, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.NestedAtom(2, env, globals));
			}
		}
		/// <summary>
		/// The one-element check and m28106 binding match the other constructors. For example, (n)
		/// binds m28106 to n, and nil yields theEmptyStream without reading cdr.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28106, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return bindings;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Stores e and g in the inherited fields before defining m28318 in e, so the constructor
		/// is fully set up when it becomes reachable by that symbol.
		/// </summary>
		public NestedConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.z128269)
		{
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq.RescueSymbols.m28318, this);
		}
	}
}

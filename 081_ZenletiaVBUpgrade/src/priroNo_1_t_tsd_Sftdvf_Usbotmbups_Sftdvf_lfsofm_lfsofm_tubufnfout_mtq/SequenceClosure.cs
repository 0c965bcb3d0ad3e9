/*
 * Declares pattern constructors for statement forms and the closures they install, all working as
 * pairs. A constructor's match checks an argument list against a fixed shape: on success it
 * returns a frame of bindings, and on failure it returns the empty stream. Its execbody installs a
 * closure under ResTo, and only while the environment is not yet initialized. When that closure is
 * applied with no arguments, it looks up a target rule closure and applies it to the value that
 * match bound to BareX, or to nil. Building a constructor also binds RStatement to it in the given
 * environment, and the static register method then binds the functor symbol to it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	/// <summary>
	/// Splits a non-empty list into its head, bound to Id, and a segment of the remaining items,
	/// bound to Labels. Its ResTo method is a ComposedClosure, not one of the closures declared
	/// here.
	/// </summary>
	[Serializable()]
	public class SegmentPatternConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Constructs the pattern constructor first, which already binds RStatement in env. It then
		/// binds functor to the same instance and returns whatever defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.SegmentPatternConstructor(env, globals));
			}

		/// <summary>
		/// Runs only against an environment that is not yet initialized, so an environment that is
		/// already set up keeps its existing ResTo method.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ComposedClosure(0, env, globals));
				}
			}

		/// <summary>
		/// Builds the result frame starting from the empty PairFrame. An empty list cannot supply a
		/// head, so it fails with the empty stream. For (a b c), Id is bound to a and Labels is
		/// bound to a segment over (b c). For (a), Labels is bound to a segment over nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				if (exp != Compound.nil)
				{
					// The head must be bound before exp is advanced to its tail, because exp.car
					// is read from the original list.
					initialFrame = (Frame) initialFrame.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Id, exp.car));
					exp = exp.cdr;
				}
				else
				{
					// The empty stream signals "no match" to the caller, unlike a frame, which
					// signals success even when it holds no bindings.
					return KStream.theEmptyStream;
				}
				// Both segment arguments receive the tail. Only the first one is read when the
				// binding is built.
				return BindSegment(exp, exp, initialFrame, env, globals);
			}
		
		/// <summary>
		/// Adds one binding, Labels, to a segment whose items run from exp to the end, and returns
		/// the extended frame as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Labels, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The base receives OnExpGosub. The type is set to RStatement, and RStatement in e is
		/// pointed at this new instance, so constructing the object changes e as a side effect.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.OnExpGosub) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}

	/// <summary>
	/// The ResTo method that RestSegmentConstructor installs. It forwards the whole matched segment
	/// to the rule bound to ContinueWhileTarget.
	/// </summary>
	[Serializable()]
	public class SequenceClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithEmptyRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// ContinueWhileTarget must be bound to a ClosureAtom, or the cast throws
				// InvalidCastException. The BareX segment is wrapped with crossCons(Compound.nil)
				// and passed as the single argument list, with a null expression.
				return ((ClosureAtom)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueWhileTarget)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
			}

		/// <summary>
		/// Selects the branch that apply runs. Only the value 0 has a branch, and every constructor
		/// in this file passes 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored. Only the environment reaches the ClosureAtom base,
		/// so it is the environment that later lookups run against.
		/// </summary>
		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// For id 0 with no arguments, the result is whatever the target rule returns. With
		/// arguments, lbody is set to the empty stream to mark that the call does not fit. The
		/// result then depends on exp: if exp is CallXOperator, the result is the empty stream; if
		/// exp is any other symbol, exp itself is returned; anything else, null included, throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable res=null;
				Flowable lbody=null;
				switch (closureid)
				{
				case 0:
					if (args == Compound.nil)
					{
						lbody = PairFrame.nil;
						// The lookup runs in a new environment made by adjoining a frame to this
						// closure's stored env. That frame is taken as the head of the empty
						// PairFrame.
						res = InvokeWithEmptyRest(env.adjoin((Frame)((PairFrame)lbody).getHead()), globals);
					}
					else
					{
						// The empty stream here is a sentinel that the check below compares
						// against, not a value that gets returned.
						lbody = KStream.theEmptyStream;
					}
					break;
				}
				if (lbody == KStream.theEmptyStream)
				{
					// If a call with arguments is tagged with the CallXOperator symbol, it quietly
					// yields no results instead of raising an error.
					if (exp == ParserSymbols.CallXOperator)
					{
						res =KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						// A symbol is returned unchanged, so the caller gets back the name it
						// passed in.
						res = exp;
					}
					else
					{
						// Reached when arguments were supplied and exp is neither CallXOperator
						// nor a symbol. A null exp ends up here, because the "is" test is false
						// for null.
						throw new OutOfTheLanguageException(exp);
					}
				}
				return res;
			}

		/// <summary>
		/// The copy keeps closureid and is bound to the new env. Passing null for globals loses
		/// nothing, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new SequenceClosure(this.closureid, env, null);
			}
	}

	/// <summary>
	/// Accepts any argument list, the empty list included, and binds the whole list as a segment
	/// under BareX. SequenceClosure later reads that binding.
	/// </summary>
	[Serializable()]
	public class RestSegmentConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Same registration order as the other constructors: the instance binds RStatement while
		/// it is being constructed, and is then bound under functor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterRestConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new RestSegmentConstructor(env, globals));
			}

		/// <summary>
		/// Installs a SequenceClosure under ResTo. Whenever this constructor's method runs, that
		/// closure therefore reaches ContinueWhileTarget.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.SequenceClosure(0, env, globals));
				}
			}

		/// <summary>
		/// Never fails. For (), BareX is bound to a segment over nil, and for (x y), to a segment
		/// over (x y).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				return BindRestSegment(exp, exp, initialFrame, env, globals);
			}
		
		/// <summary>
		/// Wraps exp, from its first item to the end, in a SegmentAtom ending at nil. This wrapped
		/// segment is the value the matching closure's crossCons wraps again into a one-element
		/// argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Uses the ContinueWhile symbol as the base's functor. The rest follows the shared
		/// pattern: store env and globals, set type to RStatement, and rebind RStatement in e to
		/// this instance.
		/// </summary>
		public RestSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueWhile) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}

	/// <summary>
	/// Paired with RestBindingConstructor. Its apply has the same branch logic as SequenceClosure,
	/// differing only in the target rule it looks up.
	/// </summary>
	[Serializable()]
	public class ListClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeListLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Same contract as in SequenceClosure, but the target rule is ContinueForTarget.
				// The target must be a ClosureAtom, or the cast throws.
				return ((ClosureAtom)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueForTarget)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
			}

		public int closureid = 0;
		public ListClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Same three outcomes as SequenceClosure.apply: no arguments forwards to the
		/// ContinueForTarget rule; with arguments, CallXOperator gives the empty stream, a symbol
		/// is returned as is, and anything else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable res=null;
				Flowable lbody=null;
				switch (closureid)
				{
				case 0:
					if (args == Compound.nil)
					{
						lbody = PairFrame.nil;
						res = InvokeListLookup(env.adjoin((Frame)((PairFrame)lbody).getHead()), globals);
					}
					else
					{
						lbody = KStream.theEmptyStream;
					}
					break;
				}
				if (lbody == KStream.theEmptyStream)
				{
					if (exp == ParserSymbols.CallXOperator)
					{
						res =KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return res;
			}

		/// <summary>
		/// Keeps closureid, rebinds to env, and drops globals, as the other closures' copies do.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new ListClosure2(this.closureid, env, null);
			}
	}

	/// <summary>
	/// Has the same accept-anything shape as RestSegmentConstructor, but it is registered with
	/// ContinueFor and installs ListClosure2 as its ResTo method.
	/// </summary>
	[Serializable()]
	public class RestBindingConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterBindingConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.RestBindingConstructor(env, globals));
			}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					// The ResTo method is created only while the environment is uninitialized, and
					// it is built with id 0 so that apply takes its only branch.
					env.defineMethod(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ListClosure2(0, env, globals));
				}
			}

		/// <summary>
		/// Always succeeds and binds the full list as a segment under BareX. The empty list matches
		/// too, with a segment over nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				return BindRestBinding(exp, exp, initialFrame, env, globals);
			}
		
		/// <summary>
		/// Binds BareX to a SegmentAtom over exp. ListClosure2 reads that binding when it forwards
		/// to ContinueForTarget.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Uses the ContinueFor symbol as the base's functor. Creating the instance also makes it
		/// the RStatement binding in e.
		/// </summary>
		public RestBindingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueFor) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}

	/// <summary>
	/// Paired with SegmentBindingConstructor. When applied without arguments, it forwards the BareX
	/// segment to the rule bound to ContinueDoTarget.
	/// </summary>
	[Serializable()]
	public class PrefixClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrefixLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Same contract as in SequenceClosure, but the target rule is ContinueDoTarget.
				// The target must be a ClosureAtom, or the cast throws.
				return ((ClosureAtom)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueDoTarget)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
			}

		public int closureid = 0;
		public PrefixClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// The branches match SequenceClosure.apply. Only the target lookup differs: with no
		/// arguments, the ContinueDoTarget rule's result is returned directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable res=null;
				Flowable lbody=null;
				switch (closureid)
				{
				case 0:
					if (args == Compound.nil)
					{
						lbody = PairFrame.nil;
						res = InvokePrefixLookup(env.adjoin((Frame)((PairFrame)lbody).getHead()), globals);
					}
					else
					{
						lbody = KStream.theEmptyStream;
					}
					break;
				}
				if (lbody == KStream.theEmptyStream)
				{
					if (exp == ParserSymbols.CallXOperator)
					{
						res =KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return res;
			}

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new PrefixClosure(this.closureid, env, null);
			}
	}

	/// <summary>
	/// Has the same accept-anything segment binding as RestSegmentConstructor, registered with
	/// ContinueDo and paired with PrefixClosure.
	/// </summary>
	[Serializable()]
	public class SegmentBindingConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new SegmentBindingConstructor(env, globals));
			}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.PrefixClosure(0, env, globals));
				}
			}

		/// <summary>
		/// Always succeeds. For (a b), BareX is bound to a segment over (a b).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				return BindSegmentFrame(exp, exp, initialFrame, env, globals);
			}
		
		/// <summary>
		/// Returns the empty frame extended with the single binding of BareX to the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Uses the ContinueDo symbol as the base's functor, and rebinds RStatement in e to this
		/// instance.
		/// </summary>
		public SegmentBindingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueDo) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}

	/// <summary>
	/// Paired with EmptyMatchConstructor. Unlike the other closures here, it reads no binding: it
	/// applies the ContinueTarget rule to an empty argument list.
	/// </summary>
	[Serializable()]
	public class TailClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// EmptyMatchConstructor binds nothing, so no BareX value is available here. The target
		/// receives Compound.nil as its arguments and null as its expression, and must be a
		/// ClosureAtom for the cast to succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTailLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return ((ClosureAtom)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.ContinueTarget)).apply(Compound.nil, null, globals);
			}

		public int closureid = 0;
		public TailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Uses the same branch scheme as the other closures. The zero-argument path forwards to
		/// ContinueTarget with no arguments instead of a wrapped segment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable res=null;
				Flowable lbody=null;
				switch (closureid)
				{
				case 0:
					if (args == Compound.nil)
					{
						lbody = PairFrame.nil;
						res = InvokeTailLookup(env.adjoin((Frame)((PairFrame)lbody).getHead()), globals);
					}
					else
					{
						lbody = KStream.theEmptyStream;
					}
					break;
				}
				if (lbody == KStream.theEmptyStream)
				{
					if (exp == ParserSymbols.CallXOperator)
					{
						res =KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return res;
			}

		/// <summary>
		/// Copies only closureid into a closure bound to the given env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new TailClosure(this.closureid, env, null);
			}
	}

	/// <summary>
	/// Matches only the empty argument list and produces no bindings, which is why TailClosure does
	/// not look up BareX.
	/// </summary>
	[Serializable()]
	public class EmptyMatchConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new EmptyMatchConstructor(env, globals));
			}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.TailClosure(0, env, globals));
				}
			}

		/// <summary>
		/// A successful match returns the empty PairFrame itself. The caller tells this apart from
		/// failure because failure is the empty stream, not an empty frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				// (), and only that, succeeds. Any list with at least one item, for example (x),
				// fails.
				if (exp == Compound.nil)
				{
					return initialFrame;
				}
				return KStream.theEmptyStream;
			}

		/// <summary>
		/// Uses the Continue symbol as the base's functor, and rebinds RStatement in e to this
		/// instance, as the other constructors do.
		/// </summary>
		public EmptyMatchConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.Continue) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}

	/// <summary>
	/// Paired with SingleElementConstructor2. When applied with no arguments, it sends the single
	/// matched element to the BreakForTarget rule.
	/// </summary>
	[Serializable()]
	public class LookupClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeLookupRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Same contract as in SequenceClosure, but the target rule is BreakForTarget.
				// SingleElementConstructor2 binds BareX to the single element itself, which is
				// passed as the one argument whether it is an atom or a list.
				return ((ClosureAtom)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BreakForTarget)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
			}

		public int closureid = 0;
		public LookupClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Same outcomes as the other closures: no arguments forwards to BreakForTarget; otherwise
		/// CallXOperator gives the empty stream, a symbol is echoed back, and any other exp throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable res=null;
				Flowable lbody=null;
				switch (closureid)
				{
				case 0:
					if (args == Compound.nil)
					{
						lbody = PairFrame.nil;
						res = InvokeLookupRest(env.adjoin((Frame)((PairFrame)lbody).getHead()), globals);
					}
					else
					{
						lbody = KStream.theEmptyStream;
					}
					break;
				}
				if (lbody == KStream.theEmptyStream)
				{
					if (exp == ParserSymbols.CallXOperator)
					{
						res =KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return res;
			}

		/// <summary>
		/// Copies closureid and binds the copy to env. globals is not needed, because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new LookupClosure(this.closureid, env, null);
			}
	}

	/// <summary>
	/// Accepts exactly one argument and binds that element, not a segment, under BareX.
	/// LookupClosure forwards it.
	/// </summary>
	[Serializable()]
	public class SingleElementConstructor2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.defineVariable(functor, new SingleElementConstructor2(env, globals));
			}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(env.IsInitialized()))
				{
					env.defineMethod(ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.LookupClosure(0, env, globals));
				}
			}

		/// <summary>
		/// The element itself is bound, unwrapped. For (x), BareX is x. For () or (x y), the match
		/// fails with the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame initialFrame= PairFrame.nil;
				// The non-nil test must come first: the && short-circuits, so exp.cdr is never
				// read on an empty list.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					initialFrame = (Frame)initialFrame.addBinding(new Binding( priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BareX, exp.car));
					return initialFrame;
				}
				return KStream.theEmptyStream;
			}

		/// <summary>
		/// Uses the BreakFor symbol as the base's functor. Constructing the instance also rebinds
		/// RStatement in e to it.
		/// </summary>
		public SingleElementConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.BreakFor) {
			this.env = e;
			this.globals = g;
			this.type = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ParserSymbols.RStatement, this);
		}
	}
}

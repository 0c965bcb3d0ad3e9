/*
 * Builds type constructors that register themselves under rule symbols, and pairs each one with a
 * closure that provides its methods. A constructor's match checks an argument list and returns
 * either a binding frame or theEmptyStream. Its execbody installs closures under method symbols,
 * but only in an environment that is not yet initialized. Each closure's apply picks a body by
 * closureid, matches the arguments, and runs the body in the environment extended with the match
 * frame. If the match fails, apply returns theEmptyStream or the symbol passed as exp, or it
 * throws. Bodies reach other behavior only by looking up arrow variables at call time and applying
 * them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using  Globals =  Zenletia.Kablok.Runtime.evaluator.Globals;
using  Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using  KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	/// <summary>
	/// Closure installed as the ResTo method of ForceNilConstructor. It accepts only an empty
	/// argument list.
	/// </summary>
	[Serializable()]
	public class ForceNilClosure : ClosureAtom
	{
		/// <summary>
		/// Looks up GenericConstraintTypeArrow in env and applies it. The argument list is the
		/// value bound to TypeName consed onto nil, so the arrow receives a one-element list. The
		/// exp passed is null.
		/// </summary>
		public Flowable ForceApplyWithCons(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GenericConstraintTypeArrow).apply(env.lookupVariable(ParserSymbols.TypeName).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Chooses the body that apply runs. Only id 0 has a body here.
		/// </summary>
		public int closureid = 0;

        public ForceNilClosure(int cid, Environment env, Globals globals) : base(env)
        {
                closureid = cid;
		}
        /// <summary>
        /// For id 0, an empty args yields PairFrame.nil, which is adjoined to the closure's env
        /// before the arrow is called. Any non-empty args sets b to theEmptyStream and goes to the
        /// fallback below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable a = null;
			Flowable b = null;

			switch (closureid)
			{
				case 0 : 
					
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						// The body runs in a child of the captured env, so the lookups of TypeName
						// and the arrow see the bindings in that frame first.
						a = ForceApplyWithCons(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					};
					break;
				
			};
			// Fallback when the arguments did not match. If exp is CallXOperator, theEmptyStream
			// is returned so the caller sees a failed match. Any other symbol exp is returned as
			// is. Any non-symbol exp raises OutOfTheLanguageException carrying exp.
			if (b == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return a;
		}
        /// <summary>
        /// Rebinds the same body to a new environment. The constructor does not keep globals, so
        /// passing null loses nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ForceNilClosure(closureid,env,null);
		}
	}
	/// <summary>
	/// Type constructor whose match accepts exactly one argument and exposes it as TypeName to the
	/// ResTo closure.
	/// </summary>
	[Serializable()]
	public class ForceNilConstructor : TypeConstructor
	{
		public static Flowable DefineForceNil(SymbolAtom functor, Environment env, Globals globals)
		{
			// Binds the new constructor under functor in env. The constructor itself also binds
			// RuleGenericTypeConstraint in the same env, so the instance ends up under both
			// symbols.
			return env.defineVariable(functor, new ForceNilConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are installed only once per environment, and later execbody calls add
			// nothing.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, new ForceNilClosure(0, env, globals));
			};
		}
		/// <summary>
		/// Example: the list (x) yields a frame binding TypeName to x. Both () and (x y) yield
		/// theEmptyStream, which callers treat as no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(ParserSymbols.TypeName, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Sets the inherited env, globals and type fields, then defines RuleGenericTypeConstraint
		/// in e as this instance. Every constructor in this group that shares that symbol defines
		/// it in its own e the same way.
		/// </summary>
		public ForceNilConstructor(Environment e, Globals g) : base(ParserSymbols.GenericConstraintType)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleGenericTypeConstraint;
			e.defineVariable(ParserSymbols.RuleGenericTypeConstraint, this);
		}
	}
	/// <summary>
	/// Same shape as ForceNilClosure, but its body passes no values on to its arrow.
	/// </summary>
	[Serializable()]
	public class ForceEmptyClosure : ClosureAtom
	{
		public Flowable ForceEmptyApply(Environment env, Globals globals)
		{
			// Applies the arrow found under GenericConstraintStructArrow to an empty argument
			// list, with null as exp.
			return env.lookupVariable(ParserSymbols.GenericConstraintStructArrow).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;

        public ForceEmptyClosure(int cid, Environment env, Globals globals) : base(env)
        {
                closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable a = null;
			Flowable b = null;

			switch (closureid)
			{
				case 0 : 
					
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ForceEmptyApply(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					};
					break;
				
			};
			if (b == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return a;
		}
        public override ClosureAtom getcopy(Environment env)
        {
            return new ForceEmptyClosure(closureid,env,null);
		}
	}
	[Serializable()]
	public class ForceEmptyConstructor : TypeConstructor
	{
		public static Flowable DefineForceEmpty(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ForceEmptyConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, new ForceEmptyClosure(0, env, globals));
			};
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			// Only an empty argument list matches, and it adds no bindings. Example: () gives
			// PairFrame.nil, while (x) gives theEmptyStream.
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		public ForceEmptyConstructor(Environment e, Globals g) : base(ParserSymbols.GenericConstraintStruct)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleGenericTypeConstraint;
			e.defineVariable(ParserSymbols.RuleGenericTypeConstraint, this);
		}
	}
	/// <summary>
	/// Same pattern as ForceEmptyClosure, but it delegates to GenericConstraintClassArrow.
	/// </summary>
	[Serializable()]
	public class ForceAltEmptyClosure : ClosureAtom
	{
		public Flowable ForceAltEmptyApply(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GenericConstraintClassArrow).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;

        public ForceAltEmptyClosure(int cid, Environment env, Globals globals) : base(env)
        {
                closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable a = null;
			Flowable b = null;

			switch (closureid)
			{
				case 0 : 
					
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ForceAltEmptyApply(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					};
					break;
				
			};
			if (b == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return a;
		}
        public override ClosureAtom getcopy(Environment env)
        {
            return new ForceAltEmptyClosure(closureid,env,null);
		}
	}
	[Serializable()]
	public class ForceAltEmptyConstructor : TypeConstructor
	{
		public static Flowable DefineForceAltEmpty(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ForceAltEmptyConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, new ForceAltEmptyClosure(0, env, globals));
			};
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Registered under GenericConstraintClass. Apart from that, its match and execbody behave
		/// like those of ForceEmptyConstructor.
		/// </summary>
		public ForceAltEmptyConstructor(Environment e, Globals g) : base(ParserSymbols.GenericConstraintClass)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleGenericTypeConstraint;
			e.defineVariable(ParserSymbols.RuleGenericTypeConstraint, this);
		}
	}
	/// <summary>
	/// Same pattern again, but it delegates to GenericConstraintNewArrow.
	/// </summary>
	[Serializable()]
	public class ForceThirdEmptyClosure : ClosureAtom
	{
		public Flowable ForceThirdEmptyApply(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GenericConstraintNewArrow).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;

        public ForceThirdEmptyClosure(int cid, Environment env, Globals globals) : base(env)
        {
                closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable a = null;
			Flowable b = null;

			switch (closureid)
			{
				case 0 : 
					
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ForceThirdEmptyApply(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					};
					break;
				
			};
			if (b == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return a;
		}
        public override ClosureAtom getcopy(Environment env)
        {
            return new ForceThirdEmptyClosure(closureid,env,null);
		}
	}
	[Serializable()]
	public class ForceThirdEmptyConstructor : TypeConstructor
	{
		public static Flowable DefineForceThirdEmpty(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ForceThirdEmptyConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ResTo, new ForceThirdEmptyClosure(0, env, globals));
			};
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		public ForceThirdEmptyConstructor(Environment e, Globals g) : base(ParserSymbols.GenericConstraintNew)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleGenericTypeConstraint;
			e.defineVariable(ParserSymbols.RuleGenericTypeConstraint, this);
		}
	}
	/// <summary>
	/// Closure that serves three methods of ListBindingConstructor. Ids 0 and 1 store a flag, and
	/// id 2 passes the collected values to VbFixedArrayArrow.
	/// </summary>
	[Serializable()]
	public class ListBindingClosure : ClosureAtom
	{
		public Flowable ApplyListBinding(Environment env, Globals globals)
		{
			// Builds the argument list as the ArraySize value crossAppended with the two-element
			// list of IsToNative then IsToRange. The arrow therefore receives the segment's items
			// followed by both flags.
			return env.lookupVariable(ParserSymbols.VbFixedArrayArrow).apply(env.lookupVariable(ParserSymbols.ArraySize).crossAppend(env.lookupVariable(ParserSymbols.IsToNative).crossCons(env.lookupVariable(ParserSymbols.IsToRange).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument and binds it as Val. Example: (TRUE) gives a frame with
		/// Val bound to TRUE, while () gives theEmptyStream.
		/// </summary>
		public Flowable MatchFirstItem(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(ParserSymbols.Val, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Assigns with setVariable rather than defineVariable, so the value lands on the
		/// IsToNative binding that execbody defined, not in the match frame.
		/// </summary>
		public Flowable SetFirstVariable(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.IsToNative, env.lookupVariable(ParserSymbols.Val));
		}
		/// <summary>
		/// Same single-argument match as MatchFirstItem. It serves id 0, which sets IsToRange.
		/// </summary>
		public Flowable MatchLeadItem(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(ParserSymbols.Val, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		public Flowable SetSecondVariable(Environment env, Globals globals)
		{
			return env.setVariable(ParserSymbols.IsToRange, env.lookupVariable(ParserSymbols.Val));
		}

		public int closureid = 0;

        public ListBindingClosure(int cid, Environment env, Globals globals) : base(env)
        {
                closureid = cid;
		}
        /// <summary>
        /// The three ids map to the methods installed by ListBindingConstructor.execbody: 0 is
        /// SetIsToRange, 1 is SetIsNative and 2 is ResTo. The shared fallback applies whenever the
        /// match result is theEmptyStream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable a = null;
			Flowable b = null;

			switch (closureid)
			{
				case 2 : 
					
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ApplyListBinding(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					};
					break;
				// A failed match leaves b as theEmptyStream, so the setter is skipped and the
				// fallback decides the result.
				case 1 : 
					
					b = MatchFirstItem(args, env, globals);
					if (b != KStream.theEmptyStream)
					{
						a = SetFirstVariable(env.adjoin((Frame) b.getHead()), globals);
					};
					break;
				case 0 : 
					
					b = MatchLeadItem(args, env, globals);
					if (b != KStream.theEmptyStream)
					{
						a = SetSecondVariable(env.adjoin((Frame) b.getHead()), globals);
					};
					break;
				
			};
			if (b == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return a;
		}
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListBindingClosure(closureid,env,null);
		}
	}
	[Serializable()]
	public class ListBindingConstructor : TypeConstructor
	{
		public static Flowable DefineListBinding(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListBindingConstructor(env, globals));
		}
		/// <summary>
		/// Methods are installed only in an uninitialized environment. Both flags, however, are
		/// defined as FALSE on every call, so each execbody run starts them at FALSE until the
		/// setter methods change them.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.SetIsToRange, new ListBindingClosure(0, env, globals));
				env.defineMethod(ParserSymbols.SetIsNative, new ListBindingClosure(1, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new ListBindingClosure(2, env, globals));
			};
			env.defineVariable(ParserSymbols.IsToNative, Globals.FALSE);
			env.defineVariable(ParserSymbols.IsToRange, Globals.FALSE);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			// Never fails. Every input, including the empty list, produces a frame.
			return MatchSegment(exp, exp, frame, env, globals);
		}
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ArraySize to a SegmentAtom over the whole argument list. For example, the list
			// (3 5) becomes one segment that ApplyListBinding later splices ahead of the two
			// flags.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.ArraySize, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Registers under VbFixedArray with RuleSpecialModifier as its type, and defines that rule
		/// symbol in e as this instance.
		/// </summary>
		public ListBindingConstructor(Environment e, Globals g) : base(ParserSymbols.VbFixedArray)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleSpecialModifier;
			e.defineVariable(ParserSymbols.RuleSpecialModifier, this);
		}
	}
}

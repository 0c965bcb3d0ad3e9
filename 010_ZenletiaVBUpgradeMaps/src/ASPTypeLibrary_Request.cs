#pragma warning disable 1591

using Symbols = Zenletia.VBUpgrade.Maps.xxxx;
using Literals = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps {
    
	/// <summary>
	/// Closure that takes exactly one argument. It runs the prologue, then passes a five-item list
	/// of generated s-expressions to the function bound to Sequence, in a fixed order.
	/// </summary>
	[System.Serializable()]
	public class @ASPTypeLibrary_Request
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public ASPTypeLibrary_Request(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env__R1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameRes__R1 = createFrame(args, env__R1, globals);
			// createFrame returns the empty stream for any argument count other than one. So zero,
			// or two or more, arguments throw here before anything is bound. All four closures in
			// this file throw the same message.
			if (frameRes__R1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The argument frame is layered on the closure's own inherited env, not on env__R1.
			// The cast assumes getHead of the returned frame yields a Frame; anything else throws
			// InvalidCastException.
			env__R1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameRes__R1.getHead());
			// Prologue runs first and its result is dropped, so any effect it has is in place
			// before the four sexpression calls below. PrologueArgs is built on the first call and
			// reused on every later one.
			env__R1.lookupVariable(Symbols.Prologue).apply(Literals.PrologueArgs ?? (Literals.PrologueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.PrologueArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// This is looked up now but applied only in the return statement, after all five parts
			// have been built.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequence__R1 = env__R1.lookupVariable(Symbols.Sequence);
			// FirstTemplate is the fixed two-item list FirstTemplateHead, FirstTemplateTail. Once
			// cached, reassigning either atom no longer changes it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first__R1 = env__R1.lookupVariable(Symbols.Sexpression).apply(Literals.FirstTemplate ?? (Literals.FirstTemplate = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FirstTemplateHead, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FirstTemplateTail, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			// RequestArg here is the same atom that RequestArgs wraps for the Evaluate call below,
			// so replacing it changes both the second and the fourth part.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable second__R1 = env__R1.lookupVariable(Symbols.Sexpression).apply(Literals.SecondTemplate ?? (Literals.SecondTemplate = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.SecondTemplateHead, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.RequestArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			// Builds the two-item list NamePrefix followed by whatever SymbolName returns for
			// (NameArg). The crossCons onto nil closes the list after that one result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable third__R1 = env__R1.lookupVariable(Symbols.Sexpression).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.NamePrefix).crossCons(env__R1.lookupVariable(Symbols.SymbolName).apply(Literals.NameArgs ?? (Literals.NameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.NameArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Same shape as the third part: ValuePrefix followed by the result of Evaluate on
			// (RequestArg).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourth__R1 = env__R1.lookupVariable(Symbols.Sexpression).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.ValuePrefix).crossCons(env__R1.lookupVariable(Symbols.Evaluate).apply(Literals.RequestArgs ?? (Literals.RequestArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.RequestArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Sequence receives first, second, third, fourth, then the LastTemplate form, in that
			// order. Reordering the crossCons chain reorders the output.
			return sequence__R1.apply(first__R1.crossCons(second__R1.crossCons(third__R1.crossCons(fourth__R1.crossCons(env__R1.lookupVariable(Symbols.Sexpression).apply(Literals.LastTemplate ?? (Literals.LastTemplate = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.LastTemplateHead, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.LastTemplateTail, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Binds InstanceName to the single argument. On failure it returns the empty stream
		/// instead of throwing, so apply decides how a wrong argument count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @createFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame194C = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp must be a one-element list: not nil itself, and with a nil cdr.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The frame returned is the one addBinding hands back; the shared nil frame is
				// only the starting value.
				frame194C = frame194C.addBinding( 
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.InstanceName,	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame194C;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Same one-argument contract as the closure above, but the argument is bound as Target and the
	/// result comes from Lcar instead of a sequence.
	/// </summary>
	[System.Serializable()]
	public class @ASPTypeLibrary_Request_BinaryRead
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public ASPTypeLibrary_Request_BinaryRead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env__R1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameRes__R1 = _createFrame(args, env__R1, globals);
			if (frameRes__R1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env__R1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameRes__R1.getHead());
			// E2F applied to (BinaryReadArg), appended to nil, becomes Lcar's argument list.
			// Whatever Lcar returns is then applied to a one-item list holding the value bound to
			// Target.
			return env__R1.lookupVariable(Symbols.Lcar).apply(env__R1.lookupVariable(Symbols.E2F).apply(Literals.BinaryReadArgs ?? (Literals.BinaryReadArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.BinaryReadArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env__R1.lookupVariable(Symbols.Target).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds Target rather than InstanceName, because apply above reads the argument back
		/// through that symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable _createFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame194D = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame194D = frame194D.addBinding( 
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Target,	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame194D;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Same shape as BinaryRead, except it calls LcarPlus and passes TotalBytesArg.
	/// </summary>
	[System.Serializable()]
	public class @ASPTypeLibrary_Request_TotalBytes
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public ASPTypeLibrary_Request_TotalBytes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env__R1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameRes__R1 = _createFrame(args, env__R1, globals);
			if (frameRes__R1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env__R1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameRes__R1.getHead());
			// LcarPlus replaces Lcar here; the E2F argument list and the final application to
			// Target's value are built exactly as in BinaryRead.
			return env__R1.lookupVariable(Symbols.LcarPlus).apply(env__R1.lookupVariable(Symbols.E2F).apply(Literals.TotalBytesArgs ?? (Literals.TotalBytesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.TotalBytesArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env__R1.lookupVariable(Symbols.Target).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable _createFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame194D = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame194D = frame194D.addBinding( 
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Target,	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame194D;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Same shape as TotalBytes, with ClientCertificateArg. Its frame method is named createFrame,
	/// not _createFrame, and apply calls it by that name.
	/// </summary>
	[System.Serializable()]
	public class @ASPTypeLibrary_Request_ClientCertificate
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public ASPTypeLibrary_Request_ClientCertificate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env__R1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameRes__R1 = createFrame(args, env__R1, globals);
			if (frameRes__R1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env__R1 = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameRes__R1.getHead());
			return env__R1.lookupVariable(Symbols.LcarPlus).apply(env__R1.lookupVariable(Symbols.E2F).apply(Literals.ClientCertificateArgs ?? (Literals.ClientCertificateArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.ClientCertificateArg, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env__R1.lookupVariable(Symbols.Target).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable createFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame194D = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame194D = frame194D.addBinding( 
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Target,	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame194D;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
#pragma warning restore 1591

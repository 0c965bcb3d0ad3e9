/*
 * Gives several script object types their native methods. Each TypeConstructor subclass defines
 * itself in the environment under its type symbol when it is built. While env.IsInitialized() is
 * false, its execbody defines one closure per method name, and its match binds a one-element
 * argument list to pthis. A closure's apply picks a method by closureid, checks the argument
 * count, puts any argument into a new frame, adjoins that frame to the closure's environment, and
 * applies the matching 'type-member' function to a list led by the pthis value. On a count
 * mismatch, apply returns KStream.theEmptyStream when exp is CallXOperator, returns exp when it is
 * any other symbol, and otherwise throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures3
{
		/// <summary>
		/// One class carries three ctypelibmanager methods, and closureid chooses among them: 0 is
		/// SearchForVbLib, 1 is GetFirstVbType and 2 is FindGlobal, as numbered by
		/// SequenceFormConstructor.execbody. Those numbers and the switch cases in apply must stay
		/// paired.
		/// </summary>
		[Serializable]
		public class SequenceFormClosure : ClosureAtom
		{
			/// <summary>
			/// Accepts exactly one argument: the test is true only when exp is non-empty and its
			/// cdr is Compound.nil. For (t) it returns a frame binding strtype to t. For () or (t
			/// u) it returns KStream.theEmptyStream, and apply compares against that by reference
			/// to tell a failed match from a frame.
			/// </summary>
			public Flowable CaptureFirstArgumentFrame(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.StrType, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			/// <summary>
			/// Reads pthis and strtype back from the adjoined environment and conses them into the
			/// list (receiver t). It then applies whatever ctypelibmanager-findglobal is bound to,
			/// passing null for exp and handing globals through; the result goes back to apply
			/// unchanged.
			/// </summary>
			public Flowable ApplyCapturedFirstFrame(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CtypeLibManagerFindGlobal).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrType).crossCons((Flowable) Compound.nil)), null, globals);
			}
			/// <summary>
			/// Same one-argument rule and same strtype binding as CaptureFirstArgumentFrame; only
			/// the function applied afterwards differs.
			/// </summary>
			public Flowable CaptureSecondArgumentFrame(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.StrType, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			/// <summary>
			/// Forwards (receiver strtype-value) to ctypelibmanager-getfirstvbtype, in the same way
			/// ApplyCapturedFirstFrame does for findglobal.
			/// </summary>
			public Flowable ApplyCapturedSecondFrame(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CtypeLibManagerGetFirstVbType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrType).crossCons((Flowable) Compound.nil)), null, globals);
			}
			/// <summary>
			/// Differs from the other two capture steps only in the name it binds: the single
			/// argument goes under strtypelib, and ApplyCapturedThirdFrame must read that same name
			/// back.
			/// </summary>
			public Flowable CaptureThirdArgumentFrame(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.StrTypeLib, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			/// <summary>
			/// Applies ctypelibmanager-searchforvblib to (receiver strtypelib-value).
			/// </summary>
			public Flowable ApplyCapturedThirdFrame(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CtypeLibManagerSearchForVbLib).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrTypeLib).crossCons((Flowable) Compound.nil)), null, globals);
			}
			/// <summary>
			/// Selects the switch case in apply. An id with no case leaves bindings null, and null
			/// is not KStream.theEmptyStream, so the fallback checks are skipped too and apply
			/// returns null.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// globals is accepted but not stored; the base constructor keeps env, which apply
			/// adjoins frames onto.
			/// </summary>
			public SequenceFormClosure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			/// <summary>
			/// Example: a closure with id 1 called with args (t) gets the frame {strtype: t} from
			/// CaptureSecondArgumentFrame, adjoins it, and returns ctypelibmanager-getfirstvbtype
			/// applied to (receiver t). Called with args (), it gets the empty stream, skips the
			/// call and drops to the exp checks after the switch.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable bindings = null;
				bool tmpBoolVar;
				switch (closureid)
				{
					case 2 : 
						bindings = CaptureFirstArgumentFrame(args, env, globals);
						tmpBoolVar = bindings == KStream.theEmptyStream;
						if (!tmpBoolVar)
						{
							// The head of the returned Flowable is cast to Frame before adjoin, so
							// a successful capture step has to return something whose getHead
							// yields a Frame, or the cast throws.
							result = ApplyCapturedFirstFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						break;
					case 1 : 
						bindings = CaptureSecondArgumentFrame(args, env, globals);
						tmpBoolVar = bindings == KStream.theEmptyStream;
						if (!tmpBoolVar)
						{
							result = ApplyCapturedSecondFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						break;
					case 0 : 
						bindings = CaptureThirdArgumentFrame(args, env, globals);
						tmpBoolVar = bindings == KStream.theEmptyStream;
						if (!tmpBoolVar)
						{
							result = ApplyCapturedThirdFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						break;
				}
				// bindings equals KStream.theEmptyStream here only when a capture step rejected
				// the argument count. The CallXOperator test must come before the SymbolAtom test,
				// because CallXOperator is itself a SymbolAtom and would otherwise be echoed back
				// instead of yielding the empty stream.
				tmpBoolVar = !(bindings == KStream.theEmptyStream);
				if (!tmpBoolVar)
				{
					tmpBoolVar = !(exp == SymbolCatalog.CallXOperator);
					if (!tmpBoolVar)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						tmpBoolVar = !(exp is SymbolAtom);
						if (!tmpBoolVar)
						{
							result = exp;
						}
						else
						{
							// On a failed match, any exp that is not a symbol ends evaluation with
							// OutOfTheLanguageException carrying that exp.
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}
			/// <summary>
			/// Keeps closureid so the copy dispatches to the same method, but captures the new env;
			/// null globals does no harm because the constructor never reads it.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new SequenceFormClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Builds ctypelibmanager values: constructing one defines the ctypelibmanager variable,
		/// and execbody installs the three SequenceFormClosure methods.
		/// </summary>
		[Serializable]
		public class SequenceFormConstructor : TypeConstructor
		{
			/// <summary>
			/// Defines functor as a further name for a new constructor. The constructor has already
			/// bound ctypelibmanager in the same env, so both names reach one object.
			/// </summary>
			public static Flowable DefineSequenceForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new SequenceFormConstructor(env, globals));
			}
			/// <summary>
			/// Defines nothing once env reports that it is initialized; otherwise it binds the
			/// three method keys to closures 0, 1 and 2, each capturing this env.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if (!env.IsInitialized())
				{
					env.defineMethod(SymbolCatalog.SearchForVbLib, new SequenceFormClosure(0, env, globals));
					env.defineMethod(SymbolCatalog.GetFirstVbType, new SequenceFormClosure(1, env, globals));
					env.defineMethod(SymbolCatalog.FindGlobal, new SequenceFormClosure(2, env, globals));
				}
			}
			/// <summary>
			/// Binds the single element of a one-element list to pthis, the receiver that every
			/// closure body looks up later; any other length yields KStream.theEmptyStream. Each
			/// match and capture method here uses this same arity test.
			/// </summary>
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			/// <summary>
			/// base receives the '&gt;&gt;' symbol while type holds the plain type symbol; the
			/// defineVariable call means that construction alone changes e.
			/// </summary>
			public SequenceFormConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCtypeLibManager)
			{
				env = e;
				globals = g;
				type = SymbolCatalog.CtypeLibManager;
				e.defineVariable(SymbolCatalog.CtypeLibManager, this);
			}
		}
		/// <summary>
		/// Single-method closure for cobject: id 0 is IsKindOf, which binds its one argument to
		/// runtimeclass and calls cobject-iskindof on (receiver runtimeclass-value).
		/// </summary>
		[Serializable]
		public class ConditionalFormClosure : ClosureAtom
		{
			public Flowable CaptureConditionFrame(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.RuntimeClass, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			public Flowable ApplyConditionalBranchFrame(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CobjectIsKindOf).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.RuntimeClass).crossCons((Flowable) Compound.nil)), null, globals);
			}
			/// <summary>
			/// Only id 0 has a case in apply; any other id leaves bindings null and apply returns
			/// null.
			/// </summary>
			public int closureid = 0;
			public ConditionalFormClosure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable bindings = null;
				bool tmpBoolVar;
				switch (closureid)
				{
					case 0 : 
						bindings = CaptureConditionFrame(args, env, globals);
						tmpBoolVar = bindings == KStream.theEmptyStream;
						if (!tmpBoolVar)
						{
							result = ApplyConditionalBranchFrame(env.adjoin((Frame) bindings.getHead()), globals);
						}
						break;
				}
				tmpBoolVar = !(bindings == KStream.theEmptyStream);
				if (!tmpBoolVar)
				{
					tmpBoolVar = !(exp == SymbolCatalog.CallXOperator);
					if (!tmpBoolVar)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						tmpBoolVar = !(exp is SymbolAtom);
						if (!tmpBoolVar)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}
			public override ClosureAtom getcopy(Environment env)
			{
				return new ConditionalFormClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Same registration pattern as SequenceFormConstructor, for cobject with IsKindOf as its
		/// only method, given id 0.
		/// </summary>
		[Serializable]
		public class ConditionalFormConstructor : TypeConstructor
		{
			public static Flowable DefineConditionalForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new ConditionalFormConstructor(env, globals));
			}
			public override void execbody(Environment env, Globals globals)
			{
				if (!env.IsInitialized())
				{
					env.defineMethod(SymbolCatalog.IsKindOf, new ConditionalFormClosure(0, env, globals));
				}
			}
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			public ConditionalFormConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCobject)
			{
				env = e;
				globals = g;
				type = SymbolCatalog.Cobject;
				e.defineVariable(SymbolCatalog.Cobject, this);
			}
		}
		/// <summary>
		/// Zero-argument method: apply accepts only args equal to Compound.nil, uses the empty
		/// PairFrame.nil as the frame, and calls cvbusercontroliterator-getnext on the one-element
		/// list (receiver).
		/// </summary>
		[Serializable]
		public class NullaryFormClosure : ClosureAtom
		{
			public Flowable ApplyNullaryTarget(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CvbUserControlIteratorGetNext).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable) Compound.nil), null, globals);
			}
			public int closureid = 0;
			public NullaryFormClosure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable bindings = null;
				switch (closureid)
				{
					case 0 : 
						// The arity test is inline here rather than in a capture method; any
						// argument at all sets bindings to the empty stream and sends control to
						// the fallback.
						if (args == Compound.nil)
						{
							bindings = PairFrame.nil;
							result = ApplyNullaryTarget(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
							{
								bindings = KStream.theEmptyStream;
							}
						break;
				}
				bool tmpBoolVar = !(bindings == KStream.theEmptyStream);
				if (!tmpBoolVar)
				{
					tmpBoolVar = !(exp == SymbolCatalog.CallXOperator);
					if (!tmpBoolVar)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						tmpBoolVar = !(exp is SymbolAtom);
						if (!tmpBoolVar)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}
			public override ClosureAtom getcopy(Environment env)
			{
				return new NullaryFormClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Registers cvbusercontroliterator and its GetNext method as closure id 0.
		/// </summary>
		[Serializable]
		public class NullaryFormConstructor : TypeConstructor
		{
			public static Flowable DefineNullaryForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new NullaryFormConstructor(env, globals));
			}
			public override void execbody(Environment env, Globals globals)
			{
				if (!env.IsInitialized())
				{
					env.defineMethod(SymbolCatalog.GetNext, new NullaryFormClosure(0, env, globals));
				}
			}
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			public NullaryFormConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCvbUserControlIterator)
			{
				env = e;
				globals = g;
				type = SymbolCatalog.CvbUserControlIterator;
				e.defineVariable(SymbolCatalog.CvbUserControlIterator, this);
			}
		}
		/// <summary>
		/// Same zero-argument shape as NullaryFormClosure, forwarding (receiver) to
		/// cvbusercontrolmodule-kgettypename.
		/// </summary>
		[Serializable]
		public class ThunkFormClosure : ClosureAtom
		{
			public Flowable ApplyThunkTarget(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CvbUserControlModuleKgetTypeName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable) Compound.nil), null, globals);
			}
			public int closureid = 0;
			public ThunkFormClosure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable bindings = null;
				switch (closureid)
				{
					case 0 : 
						if (args == Compound.nil)
						{
							bindings = PairFrame.nil;
							result = ApplyThunkTarget(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
							{
								bindings = KStream.theEmptyStream;
							}
						break;
				}
				bool tmpBoolVar = !(bindings == KStream.theEmptyStream);
				if (!tmpBoolVar)
				{
					tmpBoolVar = !(exp == SymbolCatalog.CallXOperator);
					if (!tmpBoolVar)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						tmpBoolVar = !(exp is SymbolAtom);
						if (!tmpBoolVar)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}
			public override ClosureAtom getcopy(Environment env)
			{
				return new ThunkFormClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Registers cvbusercontrolmodule and its KgetTypeName method as closure id 0.
		/// </summary>
		[Serializable]
		public class ThunkFormConstructor : TypeConstructor
		{
			public static Flowable DefineThunkForm(SymbolAtom functor, Environment env, Globals globals)
			{
				return env.defineVariable(functor, new ThunkFormConstructor(env, globals));
			}
			public override void execbody(Environment env, Globals globals)
			{
				if (!env.IsInitialized())
				{
					env.defineMethod(SymbolCatalog.KgetTypeName, new ThunkFormClosure(0, env, globals));
				}
			}
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame frame = PairFrame.nil;
				if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{
						frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable) exp.car));
						return frame;
					}
				else
					{
						return KStream.theEmptyStream;
					}
			}
			public ThunkFormConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCvbUserControlModule)
			{
				env = e;
				globals = g;
				type = SymbolCatalog.CvbUserControlModule;
				e.defineVariable(SymbolCatalog.CvbUserControlModule, this);
			}
		}
		/// <summary>
		/// Zero-argument closure that forwards (receiver) to cvbmodulefolder-getmaptl; its apply
		/// follows NullaryFormClosure step for step.
		/// </summary>
		[Serializable]
		public class SecondThunkFormClosure : ClosureAtom
		{
			public Flowable ApplySecondThunkTarget(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.CvbModuleFolderGetMapTl).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable) Compound.nil), null, globals);
			}
			public int closureid = 0;
			public SecondThunkFormClosure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable bindings = null;
				switch (closureid)
				{
					case 0 : 
						if (args == Compound.nil)
						{
							bindings = PairFrame.nil;
							result = ApplySecondThunkTarget(env.adjoin((Frame) bindings.getHead()), globals);
						}
						else
							{
								bindings = KStream.theEmptyStream;
							}
						break;
				}
				bool tmpBoolVar = !(bindings == KStream.theEmptyStream);
				if (!tmpBoolVar)
				{
					tmpBoolVar = !(exp == SymbolCatalog.CallXOperator);
					if (!tmpBoolVar)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						tmpBoolVar = !(exp is SymbolAtom);
						if (!tmpBoolVar)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}
			public override ClosureAtom getcopy(Environment env)
			{
				return new SecondThunkFormClosure(closureid, env, null);
			}
		}
}

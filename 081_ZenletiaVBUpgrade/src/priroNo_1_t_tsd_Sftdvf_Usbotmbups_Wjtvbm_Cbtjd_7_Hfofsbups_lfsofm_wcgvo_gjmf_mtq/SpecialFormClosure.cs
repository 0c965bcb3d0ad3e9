/*
 * A closure atom picks one of four argument patterns by a numeric id. Each matcher checks the
 * length of the argument list and binds its elements to fixed keyword symbols in a fresh frame.
 * The paired evaluator extends the closure's environment with that frame and builds nested calls
 * through procedures looked up there. apply returns the evaluator's result when the match
 * succeeds, and otherwise falls back on the expression it received. getcopy rebuilds the closure
 * with the same id over another environment.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq;
using Zenletia.Kablok.Runtime;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
	/// <summary>
	/// Marked serializable; the one field it adds is closureid, so a copy made by getcopy or by
	/// serialization keeps the same dispatch.
	/// </summary>
	[Serializable]
    public class SpecialFormClosure : ClosureAtom
    {
		/// <summary>
		/// Succeeds only on exactly two arguments. For (a b), a is bound to OldPathKeyword and b to
		/// NewPathKeyword; () or (a b c) returns the empty-stream sentinel, which apply treats as
		/// no match.
		/// </summary>
		public Flowable MatchRenameArgs(Compound exp, Environment env, Globals globals) {
			Frame newFrame = (Frame) PairFrame.nil;
			if (exp.Length() == 2) {
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.OldPathKeyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.NewPathKeyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Read from the innermost call outward: the cached compound (FALSE RenameFunction) goes to
		/// CutUnsecureNamespaceKeyword's procedure, that result goes to IdMarker's, and the outcome
		/// heads the argument list for CallMarker's procedure. The second argument is ParamMarker's
		/// procedure applied to the ResConverter results for the old and new path values.
		/// </summary>
		public Flowable EvalRename(Environment env, Globals globals) {
			// PendingCompound03 is built on first use and stored in VbSymbolTable, so later calls
			// reuse the same list instance.
			return      env            .          lookupVariable( PrintSymbols.CallMarker  ) . apply (
				     env.lookupVariable( PrintSymbols.IdMarker ) . apply(
                            env  .              lookupVariable( PrintSymbols.CutUnsecureNamespaceKeyword )     .  apply  (
                                     VbSymbolTable .PendingCompound03 ?? (VbSymbolTable .PendingCompound03= new Compound(Globals.FALSE ,new Compound(VbSymbolTable .RenameFunction, Compound.nil)))
		      ,                         null, globals ) . crossCons( Compound.nil),                null, globals ) . crossCons(
				env.lookupVariable(PrintSymbols.ParamMarker).apply(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.OldPathKeyword).crossCons(Compound.nil),
					null, globals).crossCons(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.NewPathKeyword).crossCons(Compound.nil),
					null, globals).crossCons(Compound.nil)),
				null, globals).crossCons(Compound.nil)),
			null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument, because the condition rejects both an empty list and any
		/// list with a second element. (h) binds h to HandleKeyword, while () and (h x) return the
		/// no-match marker.
		/// </summary>
		public Flowable MatchHandleArg(Compound exp, Environment env, Globals globals) {
			Frame newFrame = (Frame) PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.HandleKeyword,
					(Flowable)exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same call shape as EvalRename, but it uses the cached (FALSE UnlockFunction) compound
		/// and gives ParamMarker's procedure a list holding only the converted HandleKeyword value.
		/// </summary>
		public Flowable EvalUnlockHandle(Environment env, Globals globals) {
			return      env            .          lookupVariable( PrintSymbols.CallMarker  ) . apply (
				     env.lookupVariable( PrintSymbols.IdMarker ) . apply(
                            env  .              lookupVariable( PrintSymbols.CutUnsecureNamespaceKeyword )     .  apply  (
                                     VbSymbolTable .PendingCompound04 ?? (VbSymbolTable .PendingCompound04= new Compound(Globals.FALSE ,new Compound(VbSymbolTable .UnlockFunction, Compound.nil)))
		      ,                         null, globals ) . crossCons( Compound.nil),                null, globals ) . crossCons(
				env.lookupVariable(PrintSymbols.ParamMarker).apply(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),
					null, globals).crossCons(Compound.nil),
				null, globals).crossCons(Compound.nil)),
			null, globals);
		}
		/// <summary>
		/// Two-argument pattern that binds the first element to HandleKeyword and the second to
		/// ItemKeyword; any other length returns the empty-stream marker.
		/// </summary>
		public Flowable MatchHandleItemArgs(Compound exp, Environment env, Globals globals) {
			Frame newFrame = (Frame) PairFrame.nil;
			if (exp.Length() == 2) {
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.HandleKeyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.ItemKeyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the procedure bound to NumberPredicate to the item value and compares the head
		/// of the result with Globals.FALSE. Each branch then builds a call whose ParamMarker list
		/// is the converted handle followed by the converted item twice.
		/// </summary>
		public Flowable EvalUnlockHandleItem(Environment env, Globals globals) {
			if (env.lookupVariable(PrintSymbols.NumberPredicate).apply(
					env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),
				null, globals).getHead() != Globals.FALSE) {
				// PendingCompound04 is one cached instance shared with EvalUnlockHandle and
				// EvalUnlockHandleRange, so whichever of them runs first creates it.
				return      env            .          lookupVariable( PrintSymbols.CallMarker  ) . apply (
					     env.lookupVariable( PrintSymbols.IdMarker ) . apply(
	                            env  .              lookupVariable( PrintSymbols.CutUnsecureNamespaceKeyword )     .  apply  (
	                                     VbSymbolTable .PendingCompound04 ?? (VbSymbolTable .PendingCompound04= new Compound(Globals.FALSE ,new Compound(VbSymbolTable .UnlockFunction, Compound.nil)))
			      ,                         null, globals ) . crossCons( Compound.nil),                null, globals ) . crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker).apply(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil))),
					null, globals).crossCons(Compound.nil)),
				null, globals);
			} else {
				return      env            .          lookupVariable( PrintSymbols.CallMarker  ) . apply (
					     env.lookupVariable( PrintSymbols.IdMarker ) . apply(
	                            env  .              lookupVariable( PrintSymbols.CutUnsecureNamespaceKeyword )     .  apply  (
	                                     VbSymbolTable .PendingCompound04 ?? (VbSymbolTable .PendingCompound04= new Compound(Globals.FALSE ,new Compound(VbSymbolTable .UnlockFunction, Compound.nil)))
			      ,                         null, globals ) . crossCons( Compound.nil),                null, globals ) . crossCons(
					env.lookupVariable(PrintSymbols.ParamMarker).apply(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),
						null, globals).crossCons(
						env.lookupVariable(PrintSymbols.ResConverter).apply(
							env.lookupVariable(PrintSymbols.ItemKeyword).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil))),
					null, globals).crossCons(Compound.nil)),
				null, globals);
			}
		}
		/// <summary>
		/// Three-argument pattern bound in order. For (h 1 5), h goes to HandleKeyword, 1 to
		/// Item1Keyword and 5 to Item2Keyword; any other length returns the marker.
		/// </summary>
		public Flowable MatchHandleRangeArgs(Compound exp, Environment env, Globals globals) {
			Frame newFrame = (Frame) PairFrame.nil;
			if (exp.Length() == 3) {
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.HandleKeyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.Item1Keyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Binding(PrintSymbols.Item2Keyword,
					(Flowable)exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes three converted values to ParamMarker's procedure in order: handle, then Item1,
		/// then Item2. UnlockFunction comes from the shared PendingCompound04.
		/// </summary>
		public Flowable EvalUnlockHandleRange(Environment env, Globals globals) {
			return      env            .          lookupVariable( PrintSymbols.CallMarker  ) . apply (
				     env.lookupVariable( PrintSymbols.IdMarker ) . apply(
                            env  .              lookupVariable( PrintSymbols.CutUnsecureNamespaceKeyword )     .  apply  (
                                     VbSymbolTable .PendingCompound04 ?? (VbSymbolTable .PendingCompound04= new Compound(Globals.FALSE ,new Compound(VbSymbolTable .UnlockFunction, Compound.nil)))
		      ,                         null, globals ) . crossCons( Compound.nil),                null, globals ) . crossCons(
				env.lookupVariable(PrintSymbols.ParamMarker).apply(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil),
					null, globals).crossCons(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.Item1Keyword).crossCons(Compound.nil),
					null, globals).crossCons(
					env.lookupVariable(PrintSymbols.ResConverter).apply(
						env.lookupVariable(PrintSymbols.Item2Keyword).crossCons(Compound.nil),
					null, globals).crossCons(Compound.nil))),
				null, globals).crossCons(Compound.nil)),
			null, globals);
		}
        /// <summary>
        /// Set at construction and read by apply's switch: 3 selects rename, 2 handle, 1 item and 0
        /// range, and any other value matches no case.
        /// </summary>
        public int closureid = 0;
		 public SpecialFormClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
		/// <summary>
		/// The matcher returns either a frame or KStream.theEmptyStream, and that reference
		/// comparison is the only signal of failure used below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable r = null;
			// If closureid matches no case, myframe stays null, so the fallback check fails and
			// apply returns null.
			Flowable myframe = null;
			switch (closureid) {
				case 3:
				    myframe = MatchRenameArgs(args, env, globals);
				    if (myframe != KStream.theEmptyStream) {
						// The frame is taken through getHead and adjoined to this closure's env
						// field, not to any caller environment, so the evaluator resolves the
						// bound keywords over the captured scope.
						r = EvalRename(env.adjoin((Frame)myframe.getHead()), globals);
				    }
				    break;
	
				case 2:
				    myframe = MatchHandleArg(args, env, globals);
				    if (myframe != KStream.theEmptyStream) {
						r = EvalUnlockHandle(env.adjoin((Frame)myframe.getHead()), globals);
				    }
				    break;
	
				case 1:
				    myframe = MatchHandleItemArgs(args, env, globals);
				    if (myframe != KStream.theEmptyStream) {
						r = EvalUnlockHandleItem(env.adjoin((Frame)myframe.getHead()), globals);
				    }
				    break;
	
				case 0:
				    myframe = MatchHandleRangeArgs(args, env, globals);
				    if (myframe != KStream.theEmptyStream) {
						r = EvalUnlockHandleRange(env.adjoin((Frame)myframe.getHead()), globals);
				    }
				    break;
			}
			// Fallback used when no pattern matched: CallXOperatorKeyword yields the empty stream,
			// any other symbol is returned itself, and any other expression raises
			// OutOfTheLanguageException.
			if (myframe == KStream.theEmptyStream) {
				if (exp == PrintSymbols.CallXOperatorKeyword) {
					r = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					r = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return r;
		}
		/// <summary>
		/// The copy keeps closureid and binds to the given environment; null is passed for globals
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure(closureid, env, null);
		}
    }
}

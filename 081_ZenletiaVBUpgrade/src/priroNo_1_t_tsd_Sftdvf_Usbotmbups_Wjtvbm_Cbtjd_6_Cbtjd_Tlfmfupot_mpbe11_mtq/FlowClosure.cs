/*
 * Implements a closure for the rule language, where closureid picks one of three bodies. Id 2
 * builds a fixed list of 61 type/property pairs and applies Segment to it. Id 0 applies
 * IterSegment to a new id-1 closure together with the result of BasicDefaultProperties. Id 1
 * matches one Epair argument through ProcessArguments, ResolveFunctor and BindPairArguments, which
 * give either a frame binding CompleteClassName and DefaultPropName or KStream.theEmptyStream. It
 * then records that pair with Puthash, directly or, when exp is CallxOperator, by flatmapping the
 * frame through call with label 0. The pair lists are cached in static ComponentTypeNames fields
 * that every instance shares.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq {
	/// <summary>
	/// The class keeps no per-call state of its own beyond closureid and the inherited env. Its
	/// behaviour is chosen entirely by closureid in apply, and getcopy rebinds the same id to
	/// another environment.
	/// </summary>
	[System.Serializable()]
	public class FlowClosure : ClosureAtom {
		/// <summary>
		/// Continuation entry point reached through the GenericInternalFunction that apply creates
		/// for CallxOperator calls. The label chooses the step, and state carries the objects
		/// captured when that function was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			// Any label other than 0 falls through the switch and returns null.
			Flowable result = null;
			switch(label) {
			case 0:
				// The head of arg is the binding frame produced by BindPairArguments. Extending
				// env with it makes CompleteClassName and DefaultPropName visible to
				// ApplyBindings. The extended environment is kept in the static
				// InternalFunction.addjoinresult, which all callers share, before it is used.
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					// state[0] is the Globals that apply packed into the object array at index 0,
					// so the continuation runs with the caller's globals.
					result = ApplyBindings(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the body in apply: 0 evaluates, 1 handles one Epair entry, 2 builds the pair
		/// list. Any other value makes apply return null.
		/// </summary>
		public int closureid=(int)0;
		/// <summary>
		/// The globals parameter is accepted but not stored. Only the environment goes to the base
		/// class, and the id goes into closureid.
		/// </summary>
		public FlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : base( env) {
			closureid=cid;
		}
		/// <summary>
		/// Dispatches on closureid and then deals with argument mismatch in one place. Each case
		/// leaves newargs either as a binding frame or as KStream.theEmptyStream. A mismatch leaves
		/// result unset and is resolved after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,Globals globals) {
			Flowable result = null;
			Flowable newargs = null;
			switch(closureid) {
				case (int)1:
					newargs=ProcessArguments(((Compound)args), env, globals);
					// Reference comparison against the shared empty-stream instance is how a
					// failed match is detected here.
					if(!((object)newargs==(object)KStream.theEmptyStream)) {
						if(!((object)exp==(object)LispSymbols.CallxOperator)) {
							// In an ordinary call the frame is used at once. For example, Epair(A,
							// P) binds CompleteClassName=A and DefaultPropName=P, and then
							// ApplyBindings passes A, DefaultProperties and P to Puthash.
							result=ApplyBindings(env.adjoin((Frame)newargs.getHead()), globals);
						} else {
							// In a CallxOperator call the frame is treated as a stream and
							// flatmapped. Each element goes to call with label 0, and the globals
							// travel in the state array because call has no other way to receive
							// them.
							result=((Flowable)newargs).flatmap(new GenericInternalFunction(this,  0, new object[] { globals }));
						}
					}
					break;
				case (int)2:
					// Ids 2 and 0 take no arguments. An empty argument list gets an empty
					// PairFrame, and any argument at all counts as a mismatch.
					if(args == Compound.nil) {
						newargs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of the empty PairFrame is adjoined so that the body runs in a
						// fresh scope layered over env, as the other cases do.
						result=BuildMainStream(env.adjoin((Frame)newargs.getHead()), globals);
					} else {
						newargs=KStream.theEmptyStream;
					}
					break;
				case (int)0:
					if(args == Compound.nil) {
						newargs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result=EvaluateBody(env.adjoin((Frame)newargs.getHead()), globals);
					} else {
						newargs=KStream.theEmptyStream;
					}
					break;
				default:
					return null;
			}
			// Mismatch handling shared by all three ids.
			if((object)newargs==(object)KStream.theEmptyStream) {
				// A CallxOperator call that does not match yields no results, and a plain call
				// that does not match returns its symbol unchanged. Any other expression is
				// rejected with OutOfTheLanguageException.
				if((object)exp==(object)LispSymbols.CallxOperator) {
					result = (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep closureid but take the given environment. Passing null for globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new  FlowClosure( this.closureid, env, null);
		}

		/// <summary>
		/// Lazy cache for a two-element list (typeName propertyName). The caller writes the result
		/// back into the same static field. The first call builds the list, and later calls return
		/// that first instance even if different names are passed.
		/// </summary>
		private static Compound CachedPair(Compound cached, Sexp typeName, Sexp propertyName) {
			if((object)cached!=null) {
				return cached;
			}
			return new Compound(typeName, new Compound(propertyName, ((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Resolves Epair in the given environment on each call and applies it to the pair with a
		/// null expression, so every entry goes through the same Epair closure that is bound in
		/// scope.
		/// </summary>
		private Flowable ApplyEpair(Compound pair, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Epair).apply(pair, (Flowable)null, globals);
		}

		/// <summary>
		/// Builds 50 Epair entries here and 11 more in BuildTailStream, joins them into one list
		/// and applies Segment to it. Each entry's pair list is built only on the first run and
		/// reused after that.
		/// </summary>
		public Flowable BuildMainStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Segment is looked up before any entry is built, so it is resolved against env as it
			// stands at entry.
			Flowable segment = env.lookupVariable(LispSymbols.Segment);
			Flowable[] entries = new Flowable[] {
				ApplyEpair(ComponentTypeNames.CachedCompound061 = CachedPair(ComponentTypeNames.CachedCompound061, ComponentTypeNames.VbCheckBox, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound060 = CachedPair(ComponentTypeNames.CachedCompound060, ComponentTypeNames.VbComboBox, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound059 = CachedPair(ComponentTypeNames.CachedCompound059, ComponentTypeNames.VbCommandButton, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound058 = CachedPair(ComponentTypeNames.CachedCompound058, ComponentTypeNames.VbDataControl, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound057 = CachedPair(ComponentTypeNames.CachedCompound057, ComponentTypeNames.VbDirListBox, ComponentTypeNames.PathProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound056 = CachedPair(ComponentTypeNames.CachedCompound056, ComponentTypeNames.VbDriveListBox, ComponentTypeNames.DriveProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound055 = CachedPair(ComponentTypeNames.CachedCompound055, ComponentTypeNames.VbFileListBox, ComponentTypeNames.FileNameProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound054 = CachedPair(ComponentTypeNames.CachedCompound054, ComponentTypeNames.VbForm, ComponentTypeNames.ControlsProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound053 = CachedPair(ComponentTypeNames.CachedCompound053, ComponentTypeNames.VbFrame, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound052 = CachedPair(ComponentTypeNames.CachedCompound052, ComponentTypeNames.VbHScrollBar, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound051 = CachedPair(ComponentTypeNames.CachedCompound051, ComponentTypeNames.VbImage, ComponentTypeNames.PictureProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound050 = CachedPair(ComponentTypeNames.CachedCompound050, ComponentTypeNames.VbLabel, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound049 = CachedPair(ComponentTypeNames.CachedCompound049, ComponentTypeNames.VbLine, ComponentTypeNames.VisibleProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound048 = CachedPair(ComponentTypeNames.CachedCompound048, ComponentTypeNames.VbListBox, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound047 = CachedPair(ComponentTypeNames.CachedCompound047, ComponentTypeNames.VbMdiForm, ComponentTypeNames.ControlsProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound046 = CachedPair(ComponentTypeNames.CachedCompound046, ComponentTypeNames.VbMenu, ComponentTypeNames.EnabledProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound045 = CachedPair(ComponentTypeNames.CachedCompound045, ComponentTypeNames.VbOle, ComponentTypeNames.ActionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound044 = CachedPair(ComponentTypeNames.CachedCompound044, ComponentTypeNames.VbOptionButton, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound043 = CachedPair(ComponentTypeNames.CachedCompound043, ComponentTypeNames.VbPictureBox, ComponentTypeNames.PictureProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound042 = CachedPair(ComponentTypeNames.CachedCompound042, ComponentTypeNames.VbShape, ComponentTypeNames.ShapeName), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound041 = CachedPair(ComponentTypeNames.CachedCompound041, ComponentTypeNames.VbTextBox, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound040 = CachedPair(ComponentTypeNames.CachedCompound040, ComponentTypeNames.VbTimer, ComponentTypeNames.EnabledProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound039 = CachedPair(ComponentTypeNames.CachedCompound039, ComponentTypeNames.VbVScrollBar, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound038 = CachedPair(ComponentTypeNames.CachedCompound038, ComponentTypeNames.VirtualControls, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound037 = CachedPair(ComponentTypeNames.CachedCompound037, ComponentTypeNames.VirtualForms, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound036 = CachedPair(ComponentTypeNames.CachedCompound036, ComponentTypeNames.VbControls, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound035 = CachedPair(ComponentTypeNames.CachedCompound035, ComponentTypeNames.VbForms, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound034 = CachedPair(ComponentTypeNames.CachedCompound034, ComponentTypeNames.StdoleFont, ComponentTypeNames.NameProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound033 = CachedPair(ComponentTypeNames.CachedCompound033, ComponentTypeNames.StdoleStdFont, ComponentTypeNames.NameProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound032 = CachedPair(ComponentTypeNames.CachedCompound032, ComponentTypeNames.StdolePicture, ComponentTypeNames.HandleProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound031 = CachedPair(ComponentTypeNames.CachedCompound031, ComponentTypeNames.StdolePictureType, ComponentTypeNames.HandleProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound030 = CachedPair(ComponentTypeNames.CachedCompound030, ComponentTypeNames.VbaErrObjectType, ComponentTypeNames.NumberProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound029 = CachedPair(ComponentTypeNames.CachedCompound029, ComponentTypeNames.VirtualFrameX1, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound028 = CachedPair(ComponentTypeNames.CachedCompound028, ComponentTypeNames.VirtualFrameX2, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound027 = CachedPair(ComponentTypeNames.CachedCompound027, ComponentTypeNames.WlFrameX1ProgId, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound026 = CachedPair(ComponentTypeNames.CachedCompound026, ComponentTypeNames.WlFrameX2ProgId, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound025 = CachedPair(ComponentTypeNames.CachedCompound025, ComponentTypeNames.VirtualInsertableObject, ComponentTypeNames.VisibleProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound024 = CachedPair(ComponentTypeNames.CachedCompound024, ComponentTypeNames.VirtualLineX, ComponentTypeNames.VisibleProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound023 = CachedPair(ComponentTypeNames.CachedCompound023, ComponentTypeNames.VirtualOptionButtonX, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound022 = CachedPair(ComponentTypeNames.CachedCompound022, ComponentTypeNames.VirtualListBox1, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound021 = CachedPair(ComponentTypeNames.CachedCompound021, ComponentTypeNames.WlListBox1ProgId, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound020 = CachedPair(ComponentTypeNames.CachedCompound020, ComponentTypeNames.VirtualShapeX1, ComponentTypeNames.ShapeName), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound019 = CachedPair(ComponentTypeNames.CachedCompound019, ComponentTypeNames.VirtualShapeX2, ComponentTypeNames.ShapeName), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound018 = CachedPair(ComponentTypeNames.CachedCompound018, ComponentTypeNames.VirtualShapeX3, ComponentTypeNames.ShapeName), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound017 = CachedPair(ComponentTypeNames.CachedCompound017, ComponentTypeNames.VirtualTextBoxX, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound016 = CachedPair(ComponentTypeNames.CachedCompound016, ComponentTypeNames.VirtualCheckBoxX, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound015 = CachedPair(ComponentTypeNames.CachedCompound015, ComponentTypeNames.VirtualPictureBox1, ComponentTypeNames.PictureProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound014 = CachedPair(ComponentTypeNames.CachedCompound014, ComponentTypeNames.VirtualDataX, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound013 = CachedPair(ComponentTypeNames.CachedCompound013, ComponentTypeNames.VirtualControlArrayName, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound012 = CachedPair(ComponentTypeNames.CachedCompound012, ComponentTypeNames.MsComctlListImagesProgId, ComponentTypeNames.ItemProperty), env, globals)
			};
			// The list is built from the last entry backwards. The final entry is joined onto the
			// tail list, and each earlier one is joined in front in turn. With entries a, b, c and
			// tail T, this gives c·T, then b·c·T, then a·b·c·T, keeping array order.
			Compound list = entries[entries.Length - 1].crossCons(BuildTailStream(env, globals));
			for(int i = entries.Length - 2; i >= 0; i--) {
				list = entries[i].crossCons(list);
			}
			// Segment receives the whole 61-element list as its argument list, with a null
			// expression.
			return segment.apply(list, (Flowable)null, globals);
		}
		/// <summary>
		/// Builds the last 11 Epair entries as a list ending in nil. It returns the list itself
		/// without applying Segment, because BuildMainStream uses it as the tail of its own list.
		/// </summary>
		public Flowable BuildTailStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable[] entries = new Flowable[] {
				ApplyEpair(ComponentTypeNames.CachedCompound011 = CachedPair(ComponentTypeNames.CachedCompound011, ComponentTypeNames.ComctlListImagesProgId, ComponentTypeNames.ItemProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound010 = CachedPair(ComponentTypeNames.CachedCompound010, ComponentTypeNames.MsComctlTabProgId, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound009 = CachedPair(ComponentTypeNames.CachedCompound009, ComponentTypeNames.ComctlTabProgId, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound008 = CachedPair(ComponentTypeNames.CachedCompound008, ComponentTypeNames.MsComctlTabInterface, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound007 = CachedPair(ComponentTypeNames.CachedCompound007, ComponentTypeNames.ComctlTabInterface, ComponentTypeNames.CaptionProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound006 = CachedPair(ComponentTypeNames.CachedCompound006, ComponentTypeNames.WlTextProgId, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound005 = CachedPair(ComponentTypeNames.CachedCompound005, ComponentTypeNames.WlOptionProgId, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound004 = CachedPair(ComponentTypeNames.CachedCompound004, ComponentTypeNames.WlCheckProgId, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound003 = CachedPair(ComponentTypeNames.CachedCompound003, ComponentTypeNames.WlComboProgId, ComponentTypeNames.TextProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound002 = CachedPair(ComponentTypeNames.CachedCompound002, ComponentTypeNames.WlCommandProgId, ComponentTypeNames.ValueProperty), env, globals),
				ApplyEpair(ComponentTypeNames.CachedCompound001 = CachedPair(ComponentTypeNames.CachedCompound001, ComponentTypeNames.SsCheckProgId, ComponentTypeNames.ValueProperty), env, globals)
			};
			// Same backward join as in BuildMainStream, but it ends on Compound.nil, so the 11
			// entries form a proper list in array order.
			Compound list = entries[entries.Length - 1].crossCons(((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			for(int i = entries.Length - 2; i >= 0; i--) {
				list = entries[i].crossCons(list);
			}
			return list;
		}
		/// <summary>
		/// Applies IterSegment to two arguments: a new id-1 closure over this env, and the result
		/// of calling BasicDefaultProperties with no arguments. The id-1 closure is the one that
		/// takes Epair entries and records them through ApplyBindings.
		/// </summary>
		public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.IterSegment).apply(new FlowClosure(1, env, globals).crossCons(env.lookupVariable(LispSymbols.BasicDefaultProperties).apply(((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).crossCons(((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument. The condition fails for an empty list and for any list
		/// with a second element. A single argument is then matched from an empty frame, and every
		/// other shape returns the empty stream.
		/// </summary>
		public Flowable ProcessArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return ResolveFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The helper's result replaces exp. When it is not null, it is used as a Compound
			// whose cdr holds the Epair arguments. Null means the argument is not an Epair form,
			// and the match fails.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Sexp)exp), LispSymbols.Epair))!=null) {
				return BindPairArguments(((Compound)((Compound)exp).cdr), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two Epair arguments by position, the first to CompleteClassName and the second
		/// to DefaultPropName. It returns the grown frame, which apply then treats as a Flowable.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exactly two arguments are required. Any other count, including zero or three,
			// returns the empty stream so that apply's mismatch handling takes over.
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(LispSymbols.CompleteClassName, ((Flowable)exp.car)));exp=((Compound)exp.cdr);
				cframe=cframe.addBinding(new Binding(LispSymbols.DefaultPropName, ((Flowable)exp.car)));exp=((Compound)exp.cdr);
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resolves CompleteClassName, DefaultProperties and DefaultPropName in env and passes them
		/// to Puthash in that order. env must therefore already carry the bindings from
		/// BindPairArguments, along with a DefaultProperties binding from an enclosing scope.
		/// </summary>
		public Flowable ApplyBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Puthash).apply(env.lookupVariable(LispSymbols.CompleteClassName).crossCons(env.lookupVariable(LispSymbols.DefaultProperties).crossCons(env.lookupVariable(LispSymbols.DefaultPropName).crossCons(((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals);
		}
	}
}

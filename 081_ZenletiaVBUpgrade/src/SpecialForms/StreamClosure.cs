/*
 * Rewrites four call forms, chosen by closure id 0 to 3 and named Error, FileAttr, FileCopy and
 * FileDateTime in the code, into new expressions. apply accepts exactly one argument, binds it as
 * Expression and passes an extended environment to the matching Transform method. Each Transform
 * matches the expression either as a bare AmpParamList form or as an AmpCall whose second argument
 * is such a form. It binds the parameters into a frame and builds the output by applying functions
 * looked up in the environment. The AmpCall branch and the items after it are matched lazily
 * through GenericPromise and GenericInternalFunction objects, which carry an integer label and a
 * state array back into call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.SpecialForms {
	/// <summary>
	/// Closure whose closureid selects one of four rewrite rules. apply runs the chosen rule, and
	/// call resumes the lazy matching steps that rule schedules on this same object.
	/// </summary>
	[System.Serializable]
	public class StreamClosure: ClosureAtom {
		
		/// <summary>
		/// Accepts the argument list only when it has exactly one element, and binds that element
		/// to Expression in a fresh frame. For example, (e) gives {Expression: e}, while () or (a
		/// b) give the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchFileDateTimeArgs (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding (SymbolCatalog.Expression, ((Sexp)(exp).car)));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFileDateTime (Environment env, Globals globals) {
			return TransformFileDateTime (env, globals);
		}
		/// <summary>
		/// Reads back the expression bound by MatchFileDateTimeArgs and matches it. On success, env
		/// is extended with the head frame so that the PathName binding is visible to the lookups
		/// below. Only the first frame of the match stream is used. The output is the funcall
		/// keyword applied to the id keyword's result on the cached name list and to ForceType
		/// applied to AmpString's result and PathName. When nothing matches, the result is
		/// Compound.nil rather than the empty stream.
		/// </summary>
		public Flowable TransformFileDateTime (Environment env, Globals globals) {
			Sexp exp = ((Sexp)env.lookupVariable (SymbolCatalog.Expression).getHead ());
			Flowable args;
			Frame cframe = PairFrame.nil;
			if ((args = MatchFileDateTimeCall (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (((Frame)args.getHead ()));
				Flowable check000048_fun0 = env.lookupVariable (SymbolCatalog.FuncallKeyword);
				Flowable check000048_fun00 = env.lookupVariable (SymbolCatalog.IdKeyword);
				// The one-element list is built on first use and stored in CompoundSlot53, so
				// every later rewrite reuses that same list object.
				Compound check000048_list = CachedLists.CompoundSlot53;
				if (check000048_list == null) {
					check000048_list = new Compound (((Sexp)CachedLists.VbFileDateTime), Compound.nil);
					CachedLists.CompoundSlot53 = check000048_list;
				}
				Flowable check000049_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
				Flowable check000049_fun00 = env.lookupVariable (SymbolCatalog.AmpString);
				Flowable check000049_fun1 = env.lookupVariable (SymbolCatalog.PathName);
				// The argument list is assembled right to left, each receiver of crossCons being
				// put in front of its argument: PathName onto nil, AmpString's result in front of
				// that, ForceType applied to the pair, and the id-keyword result in front of
				// ForceType's result before the funcall keyword is applied.
				return check000048_fun0.apply (check000048_fun00.apply (check000048_list, null, globals).crossCons (check000049_fun0.apply (check000049_fun00.apply (Compound.nil, null, globals).crossCons (check000049_fun1.crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals);
			} else {
				args = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Merges two ways the expression can match. MatchFileDateTimeParams tries a bare parameter
		/// list now, and the GenericPromise with label 11 defers the AmpCall shape until the stream
		/// asks for it. accum1 holds the incoming frame, so the deferred branch starts from the
		/// same bindings.
		/// </summary>
		public Flowable MatchFileDateTimeCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accum1 = cframe;
			Flowable res = null;
			res = MatchFileDateTimeParams (exp, cframe, env, globals);
			return res.interleave (new GenericPromise (this, 11, new object[]{exp, accum1, env, globals}));
		}
		/// <summary>
		/// Target of label 11; it runs the AmpCall match only when the interleaved stream forces
		/// the promise.
		/// </summary>
		public Flowable MatchFileDateTimeCallDelayed (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileDateTimeAmpCall (exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the expression is headed by AmpCall. Its cdr, the call's argument
		/// list, goes on to MatchFileDateTimeAmpCallArgs.
		/// </summary>
		public Flowable MatchFileDateTimeAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpCall)) != null) {
				return MatchFileDateTimeAmpCallArgs (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first call argument is skipped, and the second must be an AmpParamList form with one
		/// parameter. Each resulting frame goes to label 10 together with the items after it.
		/// Example: for the arguments (f (AmpParamList p) x), f is skipped, p is bound to PathName
		/// and (x) is left for the rest check. Fewer than two arguments yield the empty stream.
		/// </summary>
		public Flowable MatchFileDateTimeAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				return MatchFileDateTimeCallParams (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 10, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 10. The frame from the parameter match arrives as cframe, and the
		/// remaining items serve both as the list to walk and as the segment start.
		/// </summary>
		public Flowable MatchFileDateTimeRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileDateTimeRestItems (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the trailing items and threads the frame through MatchFileDateTimeRestItem. A
		/// singleton result replaces accum and the loop goes on. A result with several frames is
		/// flatmapped through label 9, so each frame resumes the walk from exp.cdr. iseg is only
		/// passed along.
		/// </summary>
		public Flowable MatchFileDateTimeRestItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable res = null;
			Frame accum = cframe;
			for (; exp != Compound.nil; exp = exp.cdr) {
				if ((res = MatchFileDateTimeRestItem (exp.car, accum, env, globals)) != KStream.theEmptyStream) {
					if (res.isSingletonStream ()) {
						accum = ((Frame)res.getHead ());
					} else {
						return res.flatmap (new GenericInternalFunction (this, 9, new object[]{exp.cdr, iseg, env, globals}));
					}
				} else {
					return EndFileDateTimeRest (exp, cframe, env, globals);
				}
			}
			return EndFileDateTimeRest (exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any item and leaves the frame unchanged, so trailing items after the parameter
		/// list never make the match fail.
		/// </summary>
		public Flowable MatchFileDateTimeRestItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Yields the frame only when the whole item list has been consumed; a leftover item gives
		/// the empty stream.
		/// </summary>
		public Flowable EndFileDateTimeRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Parameter check for the AmpCall branch; a form not headed by AmpParamList fails here.
		/// </summary>
		public Flowable MatchFileDateTimeCallParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileDateTimeCallParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds PathName to the single parameter; a list with zero parameters, or with two or
		/// more, fails.
		/// </summary>
		public Flowable BindFileDateTimeCallParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.PathName, ((Sexp)(exp).car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Bare form: an AmpParamList expression with exactly one parameter, bound to PathName just
		/// as in the AmpCall branch.
		/// </summary>
		public Flowable MatchFileDateTimeParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileDateTimeParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFileDateTimeParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.PathName, ((Sexp)(exp).car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument rule as MatchFileDateTimeArgs: (e) gives {Expression: e}, and any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable MatchFileCopyArgs (Compound exp, Environment env, Globals globals) {
			Frame aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				aframe = aframe.addBinding(new Binding (SymbolCatalog.Expression, ((Sexp)(exp).car)));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFileCopy (Environment env, Globals globals) {
			return TransformFileCopy (env, globals);
		}
		/// <summary>
		/// Matches the source and destination parameters, then builds one of two outputs depending
		/// on the ApplyCodeImprovements binding in env. Any value other than Globals.FALSE selects
		/// the FileCopyApi name with three arguments, the third being Globals.TRUE. FALSE selects
		/// the VbFileCopy name with only the two typed arguments. Both branches use the call
		/// keyword, not the funcall keyword used by the other forms.
		/// </summary>
		public Flowable TransformFileCopy (Environment env, Globals globals) {
			Sexp exp = ((Sexp)env.lookupVariable (SymbolCatalog.Expression).getHead ());
			Flowable args;
			Frame cframe = PairFrame.nil;
			if ((args = MatchFileCopyCall (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (((Frame)args.getHead ()));
				Flowable result;
				// The test compares by reference against Globals.FALSE, so only that exact object
				// selects the VbFileCopy branch.
				if (((Sexp)env.lookupVariable (SymbolCatalog.ApplyCodeImprovements).getHead ()) != Globals.FALSE) {
					Flowable check000051_fun0 = env.lookupVariable (SymbolCatalog.CallKeyword);
					Flowable check000051_fun00 = env.lookupVariable (SymbolCatalog.IdKeyword);
					Compound check000051_list = CachedLists.CompoundSlot54;
					if (check000051_list == null) {
						check000051_list = new Compound (((Sexp)CachedLists.FileCopyApi), Compound.nil);
						CachedLists.CompoundSlot54 = check000051_list;
					}
					Flowable check000052_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
					Flowable check000052_fun00 = env.lookupVariable (SymbolCatalog.AmpString);
					Flowable check000052_fun1 = env.lookupVariable (SymbolCatalog.Source);
					Flowable check000053_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
					Flowable check000053_fun00 = env.lookupVariable (SymbolCatalog.AmpString);
					Flowable check000053_fun1 = env.lookupVariable (SymbolCatalog.Destination);
					// The arguments are ordered source, destination, then TRUE. Each path is
					// wrapped as ForceType applied to AmpString's result and the bound variable.
					result = check000051_fun0.apply (check000051_fun00.apply (check000051_list, null, globals).crossCons (check000052_fun0.apply (check000052_fun00.apply (Compound.nil, null, globals).crossCons (check000052_fun1.crossCons (Compound.nil)), null, globals).crossCons (check000053_fun0.apply (check000053_fun00.apply (Compound.nil, null, globals).crossCons (check000053_fun1.crossCons (Compound.nil)), null, globals).crossCons (((Sexp)Globals.TRUE).crossCons (Compound.nil)))), null, globals);
				} else {
					Flowable check000050_fun000000 = env.lookupVariable (SymbolCatalog.CallKeyword);
					Flowable check000050_fun0000000 = env.lookupVariable (SymbolCatalog.IdKeyword);
					// Uses its own slot, CompoundSlot55, separate from CompoundSlot54 above,
					// because this cached list holds a different name.
					Compound check000050_list = CachedLists.CompoundSlot55;
					if (check000050_list == null) {
						check000050_list = new Compound (((Sexp)CachedLists.VbFileCopy), Compound.nil);
						CachedLists.CompoundSlot55 = check000050_list;
					}
					Flowable check000054_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
					Flowable check000054_fun00 = env.lookupVariable (SymbolCatalog.AmpString);
					Flowable check000054_fun1 = env.lookupVariable (SymbolCatalog.Source);
					Flowable check000054_fun00000 = env.lookupVariable (SymbolCatalog.ForceType);
					Flowable check000054_fun000000 = env.lookupVariable (SymbolCatalog.AmpString);
					Flowable check000054_fun0000001 = env.lookupVariable (SymbolCatalog.Destination);
					result = check000050_fun000000.apply (check000050_fun0000000.apply (check000050_list, null, globals).crossCons (check000054_fun0.apply (check000054_fun00.apply (Compound.nil, null, globals).crossCons (check000054_fun1.crossCons (Compound.nil)), null, globals).crossCons (check000054_fun00000.apply (check000054_fun000000.apply (Compound.nil, null, globals).crossCons (check000054_fun0000001.crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals);
				}
				return result;
			} else {
				args = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Same interleaving as MatchFileDateTimeCall, with label 8 deferring the AmpCall branch.
		/// </summary>
		public Flowable MatchFileCopyCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accum1 = cframe;
			Flowable res = null;
			res = MatchFileCopyParams (exp, cframe, env, globals);
			return res.interleave (new GenericPromise (this, 8, new object[]{exp, accum1, env, globals}));
		}
		public Flowable MatchFileCopyCallDelayed (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileCopyAmpCall (exp, cframe, env, globals);
		}
		public Flowable MatchFileCopyAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpCall)) != null) {
				return MatchFileCopyAmpCallArgs (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same argument layout as the date-time form: the first call argument is skipped, the
		/// second must be a two-parameter list, and label 7 checks what follows it.
		/// </summary>
		public Flowable MatchFileCopyAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				return MatchFileCopyCallParams (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 7, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileCopyRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileCopyRestItems (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as MatchFileDateTimeRestItems; when an item yields more than one frame, the
		/// walk resumes through label 6.
		/// </summary>
		public Flowable MatchFileCopyRestItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable res = null;
			Frame accum = cframe;
			for (; exp != Compound.nil; exp = exp.cdr) {
				if ((res = MatchFileCopyRestItem (exp.car, accum, env, globals)) != KStream.theEmptyStream) {
					if (res.isSingletonStream ()) {
						accum = ((Frame)res.getHead ());
					} else {
						return res.flatmap (new GenericInternalFunction (this, 6, new object[]{exp.cdr, iseg, env, globals}));
					}
				} else {
					return EndFileCopyRest (exp, cframe, env, globals);
				}
			}
			return EndFileCopyRest (exp, cframe, env, globals);
		}
		public Flowable MatchFileCopyRestItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable EndFileCopyRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileCopyCallParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileCopyCallParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two parameters and binds them in order. For example, (a b) gives
		/// Source=a and Destination=b, while one or three parameters give the empty stream.
		/// </summary>
		public Flowable BindFileCopyCallParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Source, ((Sexp)(exp).car)));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Destination, ((Sexp)(exp).car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileCopyParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileCopyParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Bare-form counterpart of BindFileCopyCallParams, with the same two-parameter rule and
		/// the same binding order.
		/// </summary>
		public Flowable BindFileCopyParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Source, ((Sexp)(exp).car)));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Destination, ((Sexp)(exp).car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument rule as the other Match...Args methods.
		/// </summary>
		public Flowable MatchFileAttrArgs (Compound exp, Environment env, Globals globals) {
			Frame aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				aframe = aframe.addBinding(new Binding (SymbolCatalog.Expression, ((Sexp)(exp).car)));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFileAttr (Environment env, Globals globals) {
			return TransformFileAttr (env, globals);
		}
		/// <summary>
		/// First tries the two-parameter match in both shapes, then falls back to a bare list with
		/// one parameter. Both paths produce the same output: the funcall keyword applied to the
		/// VbFileAttr name and to FileNumber, wrapped by ForceType with AmpLong's result.
		/// </summary>
		public Flowable TransformFileAttr (Environment env, Globals globals) {
			Sexp exp = ((Sexp)env.lookupVariable (SymbolCatalog.Expression).getHead ());
			Flowable args;
			Frame cframe = PairFrame.nil;
			if ((args = MatchFileAttrCall (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (((Frame)args.getHead ()));
				Flowable check000055_fun0 = env.lookupVariable (SymbolCatalog.FuncallKeyword);
				Flowable check000055_fun00 = env.lookupVariable (SymbolCatalog.IdKeyword);
				Compound check000055_list = CachedLists.CompoundSlot56;
				if (check000055_list == null) {
					check000055_list = new Compound (((Sexp)CachedLists.VbFileAttr), Compound.nil);
					CachedLists.CompoundSlot56 = check000055_list;
				}
				Flowable check000056_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
				Flowable check000056_fun00 = env.lookupVariable (SymbolCatalog.AmpLong);
				Flowable check000056_fun1 = env.lookupVariable (SymbolCatalog.FileNumber);
				return check000055_fun0.apply (check000055_fun00.apply (check000055_list, null, globals).crossCons (check000056_fun0.apply (check000056_fun00.apply (Compound.nil, null, globals).crossCons (check000056_fun1.crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals);
			} else {
				// Reached only when neither the bare two-parameter form nor the AmpCall shape
				// matched. Here a bare list with exactly one parameter is accepted.
				if ((args = MatchFileAttrSingleParam (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin (((Frame)args.getHead ()));
					Flowable check000057_fun0 = env.lookupVariable (SymbolCatalog.FuncallKeyword);
					Flowable check000057_fun00 = env.lookupVariable (SymbolCatalog.IdKeyword);
					// Shares CompoundSlot56 with the branch above, so whichever branch runs first
					// creates the list and the other reuses it.
					Compound check000057_list = CachedLists.CompoundSlot56;
					if (check000057_list == null) {
						check000057_list = new Compound (((Sexp)CachedLists.VbFileAttr), Compound.nil);
						CachedLists.CompoundSlot56 = check000057_list;
					}
					Flowable check000058_fun0 = env.lookupVariable (SymbolCatalog.ForceType);
					Flowable check000058_fun00 = env.lookupVariable (SymbolCatalog.AmpLong);
					Flowable check000058_fun1 = env.lookupVariable (SymbolCatalog.FileNumber);
					return check000057_fun0.apply (check000057_fun00.apply (check000057_list, null, globals).crossCons (check000058_fun0.apply (check000058_fun00.apply (Compound.nil, null, globals).crossCons (check000058_fun1.crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals);
				} else {
					args = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		public Flowable MatchFileAttrSingleParam (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileAttrSingleParam (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds FileNumber to the sole parameter; an empty list, or one with two or more elements,
		/// fails.
		/// </summary>
		public Flowable BindFileAttrSingleParam (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.FileNumber, ((Sexp)(exp).car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same interleaving as the other forms, with label 5 deferring the AmpCall branch.
		/// </summary>
		public Flowable MatchFileAttrCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accum1 = cframe;
			Flowable res = null;
			res = MatchFileAttrParams (exp, cframe, env, globals);
			return res.interleave (new GenericPromise (this, 5, new object[]{exp, accum1, env, globals}));
		}
		public Flowable MatchFileAttrCallDelayed (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileAttrAmpCall (exp, cframe, env, globals);
		}
		public Flowable MatchFileAttrAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpCall)) != null) {
				return MatchFileAttrAmpCallArgs (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first call argument, matches the second as a two-parameter list, and continues
		/// with label 4 for the items after it.
		/// </summary>
		public Flowable MatchFileAttrAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				return MatchFileAttrCallParams (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 4, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileAttrRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFileAttrRestItems (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Trailing-item walk for this form; label 3 resumes it when an item yields several frames.
		/// </summary>
		public Flowable MatchFileAttrRestItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable res = null;
			Frame accum = cframe;
			for (; exp != Compound.nil; exp = exp.cdr) {
				if ((res = MatchFileAttrRestItem (exp.car, accum, env, globals)) != KStream.theEmptyStream) {
					if (res.isSingletonStream ()) {
						accum = ((Frame)res.getHead ());
					} else {
						return res.flatmap (new GenericInternalFunction (this, 3, new object[]{exp.cdr, iseg, env, globals}));
					}
				} else {
					return EndFileAttrRest (exp, cframe, env, globals);
				}
			}
			return EndFileAttrRest (exp, cframe, env, globals);
		}
		public Flowable MatchFileAttrRestItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable EndFileAttrRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileAttrCallParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileAttrCallParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first parameter to FileNumber and the second to ReturnType; any length other
		/// than two fails.
		/// </summary>
		public Flowable BindFileAttrCallParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.FileNumber, ((Sexp)(exp).car)));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.ReturnType, ((Sexp)(exp).car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFileAttrParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindFileAttrParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFileAttrParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.FileNumber, ((Sexp)(exp).car)));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.ReturnType, ((Sexp)(exp).car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument rule as the other Match...Args methods.
		/// </summary>
		public Flowable MatchErrorArgs (Compound exp, Environment env, Globals globals) {
			Frame aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				aframe = aframe.addBinding(new Binding (SymbolCatalog.Expression, ((Sexp)(exp).car)));
				return aframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyError (Environment env, Globals globals) {
			return TransformError (env, globals);
		}
		/// <summary>
		/// Matches the error form and builds the funcall keyword applied to the ErrorToString name
		/// and to the result of ForceTypes on AmpInteger's result and the ErrorNumber binding.
		/// Where the other forms join that piece with crossCons, this one uses crossAppend.
		/// </summary>
		public Flowable TransformError (Environment env, Globals globals) {
			Sexp exp = ((Sexp)env.lookupVariable (SymbolCatalog.Expression).getHead ());
			Flowable args;
			Frame cframe = PairFrame.nil;
			if ((args = MatchErrorCall (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (((Frame)args.getHead ()));
				Flowable check000059_fun0 = env.lookupVariable (SymbolCatalog.FuncallKeyword);
				Flowable check000059_fun00 = env.lookupVariable (SymbolCatalog.IdKeyword);
				Compound check000059_list = CachedLists.CompoundSlot57;
				if (check000059_list == null) {
					check000059_list = new Compound (((Sexp)CachedLists.ErrorToString), Compound.nil);
					CachedLists.CompoundSlot57 = check000059_list;
				}
				// The plural ForceTypes is paired with ErrorNumber, which holds a SegmentAtom
				// rather than a single expression.
				Flowable check000060_fun0 = env.lookupVariable (SymbolCatalog.ForceTypes);
				Flowable check000060_fun00 = env.lookupVariable (SymbolCatalog.AmpInteger);
				Flowable check000060_fun1 = env.lookupVariable (SymbolCatalog.ErrorNumber);
				return check000059_fun0.apply (check000059_fun00.apply (check000059_list, null, globals).crossCons (check000060_fun0.apply (check000060_fun00.apply (Compound.nil, null, globals).crossCons (check000060_fun1.crossCons (Compound.nil)), null, globals).crossAppend (Compound.nil)), null, globals);
			} else {
				args = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Label 2 defers the AmpCall branch. Because the bare branch's segment binding cannot
		/// fail, any AmpParamList expression already yields a frame from the first stream.
		/// </summary>
		public Flowable MatchErrorCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accum1 = cframe;
			Flowable res = null;
			res = MatchErrorParams (exp, cframe, env, globals);
			return res.interleave (new GenericPromise (this, 2, new object[]{exp, accum1, env, globals}));
		}
		public Flowable MatchErrorCallDelayed (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchErrorAmpCall (exp, cframe, env, globals);
		}
		public Flowable MatchErrorAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpCall)) != null) {
				return MatchErrorAmpCallArgs (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same argument layout as the other forms, continued through label 1.
		/// </summary>
		public Flowable MatchErrorAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				return MatchErrorCallParams (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 1, new object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchErrorRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchErrorRestItems (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Trailing-item walk for the error form; label 0 resumes it when an item yields several
		/// frames.
		/// </summary>
		public Flowable MatchErrorRestItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable res = null;
			Frame accum = cframe;
			for (; exp != Compound.nil; exp = exp.cdr) {
				if ((res = MatchErrorRestItem (exp.car, accum, env, globals)) != KStream.theEmptyStream) {
					if (res.isSingletonStream ()) {
						accum = ((Frame)res.getHead ());
					} else {
						return res.flatmap (new GenericInternalFunction (this, 0, new object[]{exp.cdr, iseg, env, globals}));
					}
				} else {
					return EndErrorRest (exp, cframe, env, globals);
				}
			}
			return EndErrorRest (exp, cframe, env, globals);
		}
		public Flowable MatchErrorRestItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable EndErrorRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchErrorCallParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindErrorCallParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindErrorCallParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindErrorCallSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ErrorNumber to a SegmentAtom that spans the parameter list from exp up to
		/// Compound.nil. Any number of parameters matches, zero included; for example, (1 2) gives
		/// a segment over both elements.
		/// </summary>
		public Flowable BindErrorCallSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (SymbolCatalog.ErrorNumber, new SegmentAtom (exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchErrorParams (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpParamList)) != null) {
				return BindErrorParams (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Bare-form counterpart that binds the same segment; there is no length check, unlike in
		/// the other forms.
		/// </summary>
		public Flowable BindErrorParams (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindErrorSegment (exp, exp, cframe, env, globals);
		}
		public Flowable BindErrorSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (SymbolCatalog.ErrorNumber, new SegmentAtom (exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Resumes a deferred matching step by label, three labels per form. The highest label
		/// starts the AmpCall branch from the promise state {exp, frame, env, globals}. The middle
		/// one checks the trailing items, with state {rest, env, globals} and the frame arriving in
		/// arg. The lowest resumes a trailing-item walk, with state {rest, iseg, env, globals}.
		/// Error uses labels 0 to 2, FileAttr 3 to 5, FileCopy 6 to 8 and FileDateTime 9 to 11. A
		/// label outside 0 to 11 returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) {
			Flowable res = null;
			switch (label) {
				case 11:
					res = MatchFileDateTimeCallDelayed (((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 10:
					res = MatchFileDateTimeRest (((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 9:
					res = MatchFileDateTimeRestItems (((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 8:
					res = MatchFileCopyCallDelayed (((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 7:
					res = MatchFileCopyRest (((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 6:
					res = MatchFileCopyRestItems (((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 5:
					res = MatchFileAttrCallDelayed (((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 4:
					res = MatchFileAttrRest (((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 3:
					res = MatchFileAttrRestItems (((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 2:
					res = MatchErrorCallDelayed (((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 1:
					res = MatchErrorRest (((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 0:
					res = MatchErrorRestItems (((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
			}
			return res;
		}
		/// <summary>
		/// Selects the form that apply handles: 0 is Error, 1 is FileAttr, 2 is FileCopy and 3 is
		/// FileDateTime. getcopy passes the same value on.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// constructor are kept.
		/// </summary>
		public StreamClosure (int cid, Environment env, Globals globals) : base (env) {
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. When the one-argument check fails, the result depends on exp:
		/// CallXOperator gives the empty stream, any other SymbolAtom is returned unchanged, and
		/// anything else throws OutOfTheLanguageException. A passing check returns the Transform
		/// result, which is Compound.nil if the expression itself did not match. An id outside 0 to
		/// 3 leaves res null, so neither failure branch runs and null is returned.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable aframe = null;
			Flowable res = null;
			switch (this.closureid) {
				case 0:
					// The Expression frame is adjoined to the closure's own environment, and the
					// Transform methods later look up the keywords and helper functions there.
					if ((res = MatchErrorArgs(args, env, globals)) != KStream.theEmptyStream) {
						aframe = ApplyError (env.adjoin (((Frame)res.getHead ())), globals);
					}break;
				case 1:
					if ((res = MatchFileAttrArgs(args, env, globals)) != KStream.theEmptyStream) {
						aframe = ApplyFileAttr (env.adjoin (((Frame)res.getHead ())), globals);
					}break;
				case 2:
					if ((res = MatchFileCopyArgs(args, env, globals)) != KStream.theEmptyStream) {
						aframe = ApplyFileCopy (env.adjoin (((Frame)res.getHead ())), globals);
					}break;
				case 3:
					if ((res = MatchFileDateTimeArgs(args, env, globals)) != KStream.theEmptyStream) {
						aframe = ApplyFileDateTime (env.adjoin (((Frame)res.getHead ())), globals);
					}break;
			}
			if (res == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					aframe = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						aframe = exp;
					} else {
						throw new OutOfTheLanguageException (exp);
					}
				}
			}
			return aframe;
		}
		/// <summary>
		/// Builds a closure with the same id over a different environment. globals is passed as
		/// null, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new StreamClosure (this.closureid, env, null);
		}
	}
}

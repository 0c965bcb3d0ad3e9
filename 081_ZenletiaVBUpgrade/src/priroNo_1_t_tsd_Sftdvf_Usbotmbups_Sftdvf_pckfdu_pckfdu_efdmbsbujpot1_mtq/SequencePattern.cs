/*
 * Matches a list in fixed stages from the front. A run of AttributeList items is bound as
 * Attributes, then exactly one RuleLiteral item as ClassName and one RuleExtends item as ClassExt.
 * After that come runs of RuleImplementation, RuleModuleDeclaration and RuleModifier items, bound
 * as the ClassImp, Declarations and Modifiers segments. The match succeeds only if nothing is left
 * after the last stage. Each run loop is greedy and stops at the first item that fails its test.
 * When an item yields several frames, the rest of the list goes to flatmap, and call resumes the
 * same loop for each frame by its label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{ 
	using System;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	[Serializable]
	public class SequencePattern : TypeConstructor
	{ 
		/// <summary>
		/// The constructor has already bound RuleModuleDeclaration to the new instance, so the
		/// instance ends up under both that symbol and functor.
		/// </summary>
		public static Flowable DefineInEnvironment(SymbolAtom functor, Environment env, Globals globals)
		{ 
			return env.defineVariable(functor, new SequencePattern(env, globals));
		}
	
		public override void execbody(Environment env, Globals globals)
		{ 
			// ResTo is defined only while env reports itself uninitialized; after that this method
			// does nothing.
			if (!env.IsInitialized())
			{ 
				env.defineMethod(ParserSymbols.ResTo, new QueryClosure(0, env, globals));
			} 
		}
	
		/// <summary>
		/// For example, with items (AttributeList a b), L, E, I1 and I2 that each pass their type
		/// tests, the result binds ClassName to L and ClassExt to E. ClassImp spans I1 and I2, and
		/// Declarations and Modifiers are empty segments starting at the list's end.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{ 
			Frame cframe = PairFrame.nil;
			return MatchElements(exp, exp, cframe, env, globals);
		}
	
		public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ 
			Flowable res = null;
			Frame frame = cframe;
			// The segment is bound into cframe before any item is read and widened in place with
			// setEnd, so it spans exactly the consumed items. Items are tested against frame,
			// which lacks this binding, and later stages continue from cframe.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Attributes, seg)
				);
			while (exp != Compound.nil)
			{ 
				// Because frame carries each item's result forward, a second AttributeList item
				// finds Attrs already bound and must repeat the first item's arguments.
				if ((res = MatchItem(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{ 
					exp = exp.cdr;
					if (res.isSingletonStream())
					{ 
						frame = (Frame)res.getHead();
					}
					else 
					{ 
						// Several frames cannot be followed in one loop, so each is passed to call
						// label 4. That label reruns this method on the remaining list with the
						// same segment start iseg.
						return res.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals
							));
					} 
				}
				else 
				{ 
					return MatchHead(exp, cframe, env, globals);
				} 
				seg.setEnd(exp);
			} 
			return MatchHead(exp, cframe, env, globals);
		}
	
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			return MatchFunctor(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// A missing item or a wrong type at either of the two fixed positions fails the whole
		/// match with the empty stream.
		/// </summary>
		public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (exp != Compound.nil)
			{ 
				if (AMHelper.isType(ParserSymbols.RuleLiteral, exp.car, env, globals))
				{ 
					cframe = cframe.addBinding(new Binding(ParserSymbols.ClassName, exp.car)
						);
				}
				else 
				{ 
					return KStream.theEmptyStream;
				} 
				exp = exp.cdr;
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
			if (exp != Compound.nil)
			{ 
				if (AMHelper.isType(ParserSymbols.RuleExtends, exp.car, env, globals))
				{ 
					cframe = cframe.addBinding(new Binding(ParserSymbols.ClassExt, exp.car)
						);
				}
				else 
				{ 
					return KStream.theEmptyStream;
				} 
				exp = exp.cdr;
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
	
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ 
			Flowable res = null;
			Frame frame = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ClassImp, seg)
				);
			while (exp != Compound.nil)
			{ 
				if ((res = CheckTypeAtom(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{ 
					exp = exp.cdr;
					if (res.isSingletonStream())
					{ 
						frame = (Frame)res.getHead();
					}
					else 
					{ 
						return res.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals
							));
					} 
				}
				else 
				{ 
					return MatchNextStage(exp, cframe, env, globals);
				} 
				seg.setEnd(exp);
			} 
			return MatchNextStage(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// The test adds no bindings; it returns the incoming frame unchanged or the empty stream.
		/// </summary>
		public Flowable CheckTypeAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (!AMHelper.isType(ParserSymbols.RuleImplementation, exp, env, globals))
			{ 
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchNextStage(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
	
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ 
			Flowable res = null;
			Frame frame = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Declarations, seg)
				);
			while (exp != Compound.nil)
			{ 
				if ((res = CheckOperandType(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{ 
					exp = exp.cdr;
					if (res.isSingletonStream())
					{ 
						frame = (Frame)res.getHead();
					}
					else 
					{ 
						return res.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals
							));
					} 
				}
				else 
				{ 
					return MatchFinalStage(exp, cframe, env, globals);
				} 
				seg.setEnd(exp);
			} 
			return MatchFinalStage(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// RuleModuleDeclaration is the symbol this class's constructor binds itself to.
		/// </summary>
		public Flowable CheckOperandType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (!AMHelper.isType(ParserSymbols.RuleModuleDeclaration, exp, env, globals))
			{ 
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchFinalStage(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			return MatchStageLoop(exp, exp, cframe, env, globals);
		}
	
		public Flowable MatchStageLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ 
			Flowable res = null;
			Frame frame = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, seg)
				);
			while (exp != Compound.nil)
			{ 
				if ((res = CheckStageType(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{ 
					exp = exp.cdr;
					if (res.isSingletonStream())
					{ 
						frame = (Frame)res.getHead();
					}
					else 
					{ 
						return res.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals
							));
					} 
				}
				else 
				{ 
					return EndOfSequence(exp, cframe, env, globals);
				} 
				seg.setEnd(exp);
			} 
			return EndOfSequence(exp, cframe, env, globals);
		}
	
		public Flowable CheckStageType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (!AMHelper.isType(ParserSymbols.RuleModifier, exp, env, globals))
			{ 
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Succeeds only when the stages have used up the whole list; any leftover item that no
		/// stage accepted gives the empty stream.
		/// </summary>
		public Flowable EndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (exp == Compound.nil)
			{ 
				return cframe;
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		}
	
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			// Only an AttributeList form is accepted, and its arguments (the cdr) are then matched
			// against Attrs.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AttributeList)) != null)
			{ 
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		}
	
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			// If Attrs is already bound, the arguments must equal that segment; otherwise a new
			// Attrs segment is bound to them.
			if (cframe.getValue(ParserSymbols.Attrs) != null)
			{ 
				return MatchSegmentBinding(exp, cframe, env, globals);
			}
			else 
			{ 
				return MatchSegmentBody(exp, exp, cframe, env, globals);
			} 
		}
	
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ 
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Attrs, seg)
				);
			// MatchEnd succeeds only on an empty list, so inside this loop it always gives the
			// empty stream and the segment grows to cover the whole argument list. An empty
			// argument list binds an empty segment.
			while (exp != Compound.nil)
			{ 
				if ((res = MatchEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{ 
					// A success here is interleaved with a promise that resumes through call label
					// 0 one element further on, from the frame as it was before Attrs was bound.
					return res.interleave(new GenericPromise(this, 0, exp, iseg, frame, env, globals));
				} 
				exp = exp.cdr;
				seg.setEnd(exp);
			} 
			return MatchEnd(exp, cframe, env, globals);
		}
	
		public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			Compound segend = null;
			Compound segstart = null;
			Sexp binding = cframe.getBinding(ParserSymbols.Attrs).firstValue();
			if (binding is SegmentAtom)
			{ 
				SegmentAtom sa = (SegmentAtom)binding;
				segend = sa.getEnd();
				segstart = sa.getStart();
			}
			else 
			{ 
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			} 
			// Compares the arguments with the bound span item by item using equalp. With Attrs
			// bound to (a b), the arguments (a b) match, (a) fails when the arguments run out, and
			// (a b c) fails in MatchSegmentEnd.
			while (segstart != segend)
			{ 
				if (exp != Compound.nil)
				{ 
					if (!exp.car.equalp(segstart.car))
					{ 
						return KStream.theEmptyStream;
					} 
				}
				else 
				{ 
					return KStream.theEmptyStream;
				} 
				segstart = segstart.cdr;
				exp = exp.cdr;
			} 
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
	
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (exp == Compound.nil)
			{ 
				return cframe;
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		}
	
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (exp == Compound.nil)
			{ 
				return cframe;
			}
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		}
	
		/// <summary>
		/// Labels 1 to 4 are the flatmap continuations of the four run loops and take the new frame
		/// from arg; their state holds the remaining list, segment start, env and globals. Label 0
		/// is MatchSegmentBody's promise, whose state carries its own frame, so arg is ignored.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{ 
			Flowable res = null;
			switch (label)
			{ 
				case 4:
				{ 
					res = MatchElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			
				case 3:
				{ 
					res = MatchSegmentRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			
				case 2:
				{ 
					res = MatchSegmentItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			
				case 1:
				{ 
					res = MatchStageLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
			
				case 0:
				{ 
					res = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
			
			} 
			return res;
		}
	
		public SequencePattern(Environment e, Globals g) : base(ParserSymbols.ClassSymbol)
		{ 
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleModuleDeclaration;
			e.defineVariable(ParserSymbols.RuleModuleDeclaration, this);
		}
	}
}

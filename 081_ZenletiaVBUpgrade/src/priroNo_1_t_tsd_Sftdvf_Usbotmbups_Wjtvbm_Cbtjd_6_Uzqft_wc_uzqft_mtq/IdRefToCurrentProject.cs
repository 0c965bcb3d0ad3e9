/*
 * Recognizes an identifier reference and keeps only those that denote the current project. Such a
 * reference is an expression whose operator is the id or type keyword and whose single operand is
 * a name. Frames are built lazily. First the operator is checked, then BindName binds Name to the
 * operand, then BindRef binds Ref to the whole expression. smatch then evaluates
 * RefersToCurrentProject in the environment extended by each frame, and keeps the frame only where
 * the result is not false. Steps that run later are resumed through call, keyed by the label given
 * to each GenericInternalFunction or GenericPromise.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
	[Serializable]
	public class IdRefToCurrentProject : Property {
		 /// <summary>
		 /// Dispatches deferred steps. state holds the values captured at deferral, in order, and
		 /// arg is the incoming frame, or a stream element for label 3.
		 /// </summary>
		 sealed public override Flowable call(int label,
		 object[] state, Sexp arg) {
			Flowable @out = null;
			Flowable flow = null;
			switch (label) {
				case 4:
				flow = null;
				// Name and Ref are bound in the frame, so adjoining the frame to the environment
				// makes them visible to the lookups in RefersToCurrentProject.
				flow = RefersToCurrentProject((((Environment)(state [0])).adjoin(((Frame)(arg)))),
				((Globals)(state [1])));
				if ((flow == KStream.theEmptyStream)) {
					@out = KStream.theEmptyStream;
				}
				else {
					// A single result is tested directly, and anything but the false value accepts
					// the frame. A longer stream goes through label 3, which repeats the frame
					// once for each element that is not false.
					if (flow.isSingletonStream()) {
						if ((flow != Globals.FALSE)) {
							return (arg);
						}
						else {
							@out = KStream.theEmptyStream;
						}
					}
					else {
						return flow.flatmap(new
						GenericInternalFunction(this, 3,
						arg));
					}
				}
				break;
				case 3:
				// Returns the captured frame whenever the element is
				// not false.
				if ((arg != Globals.FALSE)) {
					// state [0] is the frame captured at label 4, and it is returned in place of
					// the element.
					@out = ((Flowable)(state [0]));
				}
				else {
					return KStream.theEmptyStream;
				}
				break;
				case 2:
				// Label 2 receives the original expression, environment and globals, with the
				// frame produced by BindName as arg.
				@out = BindRef(((Sexp)(state [0])),
				((Frame)(arg)),
				((Environment)(state [1])),
				((Globals)(state [2])));
				break;
				case 1:
				@out = BindName(((Compound)(state [0])),
				((Frame)(arg)),
				((Environment)(state [1])),
				((Globals)(state [2])));
				break;
				case 0:
				@out = MatchAmpType(((Sexp)(state [0])),
				((Frame)(state [1])),
				((Environment)(state [2])),
				((Globals)(state [3])));
				break;
			}
			return @out;
		}
		public IdRefToCurrentProject(Environment e,
		Globals g) {
			// Registers the instance in the environment under its own type symbol, so lookups of
			// that type can reach this matcher.
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.Vb6RefToCurrentProject;
			this.env.defineVariable(SymbolCatalog.Vb6RefToCurrentProject, this);
		}
		 sealed public override Flowable smatch(Sexp exp,
		Environment env, Globals globals) {
			Flowable @out = null;
			Frame cframe = PairFrame.nil;
			Flowable matches = MatchPattern(exp, cframe,
			env, globals);
			// Label 4 captures env and globals, and each frame from the pattern match arrives as
			// arg.
			return matches.flatmap(new
			GenericInternalFunction(this, 4, env, globals));
		}
		 /// <summary>
		 /// Runs three checks in order, each comparing the value bound to ProjectName through the
		 /// environment's IsEqual. The first compares it with the bound Name, the second with the
		 /// complete name the symbol table cache gives for Ref, and the third with the module it
		 /// gives for Ref. The first two checks look only at the head of the result and stop on
		 /// false. The third result is returned whole, so it may hold several values, which label 4
		 /// in call handles.
		 /// </summary>
		 public Flowable RefersToCurrentProject(Environment env, Globals globals) {
			if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(
			env.lookupVariable(SymbolCatalog.ProjectName).crossCons(
			env.lookupVariable(SymbolCatalog.Name).crossCons(
			Compound.nil)), null,
			globals).getHead() != Globals.FALSE)) {
				if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(
				env.lookupVariable(SymbolCatalog.ProjectName).crossCons(
				MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(
				SymbolCatalog.SymbolTableCache)).apply(
				env.lookupVariable(SymbolCatalog.Ref).crossCons(
				Compound.nil), null,
				globals).crossCons(Compound.nil)), null,
				globals).getHead() != Globals.FALSE)) {
					return (env.lookupVariable(SymbolCatalog.IsEqual).apply(
					env.lookupVariable(SymbolCatalog.ProjectName).crossCons(
					MUtils.the_sexecuting(SymbolCatalog.GetModule,
					env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(
					env.lookupVariable(SymbolCatalog.Ref).crossCons(
					Compound.nil), null,
					globals).crossCons(Compound.nil)), null,
					globals));
				}
				else {
					return (Globals.FALSE);
				}
			}
			else {
				return (Globals.FALSE);
			}
		}
		 public Flowable MatchPattern(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			return MatchAndBindRef(exp, cframe, env, globals);
		}
		 public Flowable MatchAndBindRef(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			Flowable flow = null;
			flow = MatchExpression(exp, cframe, env, globals);
			// Ref is bound to the expression as passed in, not to the value wfeCheckExpression
			// returned inside MatchExpression.
			return flow.flatmap(new GenericInternalFunction(this, 2,
			exp, env, globals));
		}
		 public Flowable BindRef(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			cframe = cframe.addBinding(new
			Binding(SymbolCatalog.Ref, exp));
			return (cframe);
		}
		 public Flowable MatchExpression(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			// A null result from wfeCheckExpression means the expression is rejected and no frames
			// are produced.
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
				return MatchCompound(((Compound)(exp)),
				cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchCompound(Compound exp, Frame cframe,
		Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable rest = MatchOperator(exp.car, cframe,
				env, globals);
				// Each frame from the operator match continues to BindName with the operand list
				// exp.cdr.
				return rest.flatmap(new
				GenericInternalFunction(this, 1,
				exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		 public Flowable BindName(Compound exp, Frame cframe,
		Environment env, Globals globals) {
			// The operand list must hold exactly one element. (x) binds Name to x, while () or (x
			// y) yields no frame.
			if ((exp == Compound.nil ||
			(exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new
				Binding(SymbolCatalog.Name, exp.car));
				return (cframe);
			}
		}
		 public Flowable MatchOperator(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			Frame _cframe_ = cframe;
			Flowable flow = null;
			flow = MatchAmpId(exp, cframe, env, globals);
			// The id alternative is computed now, and the type alternative is deferred through
			// label 0 with the original frame. interleave merges the two, so either keyword can
			// match.
			return flow.interleave(new GenericPromise(this, 0,
			exp, _cframe_, env, globals));
		}
		 public Flowable MatchAmpType(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			// Accepts the type symbol itself or a typed expression that wraps it.
			if (!(exp.equalp(
			SymbolCatalog.AmpType)
			||
			(exp.typedExpressionp()
			&& exp.getExpression().equalp(
			SymbolCatalog.AmpType)
			)))
			{
				return KStream.theEmptyStream;
			}
			return (cframe);
		}
		 public Flowable MatchAmpId(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			// Same test as MatchAmpType, but for the id symbol.
			if (!(exp.equalp(
			SymbolCatalog.AmpId)
			||
			(exp.typedExpressionp()
			&& exp.getExpression().equalp(
			SymbolCatalog.AmpId)
			)))
			{
				return KStream.theEmptyStream;
			}
			return (cframe);
		}
	}
}

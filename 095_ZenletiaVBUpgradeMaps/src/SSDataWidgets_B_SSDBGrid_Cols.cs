/*
 * Rewrites a column-access expression for the grid by pattern-matching its shape and returning a
 * new expression built from functions looked up in the environment. apply binds the incoming
 * arguments to ExpressionSymbol, and ResolveColumns tries two shapes in turn. The first is a
 * DotModifier form with two operands, bound to X and Y. The second is an AndAssignModifier form
 * whose operands are such a dot pair followed by exactly one more value, bound to Z. Each matcher
 * returns a frame on success or KStream.theEmptyStream on failure, and a successful frame is
 * adjoined to the environment before the result is built.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps {
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_Cols :ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_Cols(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override  Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// The arguments are matched against the ExpressionSymbol pattern, and the resulting
			// environment carries the whole expression.
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol , args, this.env); 
			return ResolveColumns(env, globals );
		}
		
		public Flowable ResolveColumns (Environment env, Globals globals ) {
			Sexp exp_0 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead() ; 
			Flowable pair_1 = null;
			Frame cframe_2 =  PairFrame.nil ;
			// The dot form is tried first, so an expression like (. a b) binds X=a and Y=b and
			// never reaches the AndAssignModifier branch.
			if( (pair_1 = ParseColumnDefinition( exp_0, cframe_2, env, globals ))!=KStream.theEmptyStream ) {
				env = env.adjoin((Frame) pair_1.getHead());
					// The result applies Dot to two parts: ToResult applied to X, and a Dot of
					// ValInArray over Dot(Id owner, Id member) with
					// UpgradeMappings.ColsIndexValue, followed by Id of the property name. The Id
					// argument lists are built once and cached in UpgradeMappings.
					return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ColsOwnerArgs ?? (UpgradeMappings.ColsOwnerArgs = new Compound(UpgradeMappings.ColsOwnerName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ColsMemberArgs ?? (UpgradeMappings.ColsMemberArgs = new Compound(UpgradeMappings.ColsMemberName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) UpgradeMappings.ColsIndexValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ColsPropertyArgs ?? (UpgradeMappings.ColsPropertyArgs = new Compound(UpgradeMappings.ColsPropertyName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			} else if ((pair_1 = ExpandColumnList( exp_0, cframe_2, env, globals ))!=KStream.theEmptyStream ) {
				env = env.adjoin((Frame) pair_1.getHead());
					// A matched AndAssignModifier form yields whatever NopKeyword returns for an
					// empty argument list.
					return env.lookupVariable(SymbolCatalog.NopKeyword).apply(Compound.nil, null, globals);
			} else {
				// Any other shape maps to Compound.nil, not to the empty stream.
				return Compound.nil ;
			}
		}
		
		public Flowable ExpandColumnList (Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier ) ) !=null ) {
				// Only the operands after the functor are passed on.
				return MapColumns((( Compound ) (exp)).cdr, cframe, env, globals );
			} else {
				return KStream.theEmptyStream ;
			}
		}
		
		/// <summary>
		/// An empty operand list fails, so the form needs at least the dot pair.
		/// </summary>
		public Flowable MapColumns (Compound exp, Frame cframe, Environment env, Globals globals ) {
			if( exp!= Compound.nil ) {
				// The remaining operands, env and globals are stored in a GenericInternalFunction
				// with label 0. flatmap then feeds each frame from ParseColumnSpec to call, which
				// passes it on to BindColumnValue.
				return ParseColumnSpec( exp. car, cframe, env, globals ). flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr, env, globals} ));
			} else {
				return KStream.theEmptyStream ;
			}
		}
		
		public Flowable BindColumnValue (Compound exp, Frame cframe, Environment env, Globals globals ) {
			// After the dot pair, exactly one operand must remain. For example, (&= (. a b) c d)
			// fails here.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,  exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ParseColumnSpec (Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier ) ) !=null ) {
				return BindSpecPair((( Compound ) (exp)).cdr, cframe, env, globals );
			} else {
				return KStream.theEmptyStream ;
			}
		}
		
		public Flowable BindSpecPair (Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Exactly two operands are required. Each addBinding result is reassigned, and X and Y
			// are bound in that order.
			if( exp.Length()==2  ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,  exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,  exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This does the same check as ParseColumnSpec but serves the top-level dot branch of
		/// ResolveColumns.
		/// </summary>
		public Flowable ParseColumnDefinition (Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if( ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier ) ) !=null ) {
				return BindDefinitionPair((( Compound ) (exp)).cdr, cframe, env, globals );
			} else {
				return KStream.theEmptyStream ;
			}
		}
		
		public Flowable BindDefinitionPair (Compound exp, Frame cframe, Environment env, Globals globals ) {
			if( exp.Length()==2  ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,  exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,  exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}


#region Delayed Calls
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				// Label 0 is the only label handled. Here state holds the leftover operands, env
				// and globals in that order, and arg is the frame produced by ParseColumnSpec. Any
				// other label returns null.
				case 0 :  result =  BindColumnValue((( Compound ) (state[0])), (( Frame ) (arg)), (( Environment ) (state[1])), (( Globals ) (state[2])));	break;
			}
			return result;
		}
#endregion

	}
}

/*
 * Implements four output-port operations as one closure type whose integer id picks the operation
 * when it is applied. Each operation first matches the argument list into a single binding frame,
 * then runs with that frame adjoined to the captured environment, looking up helpers such as
 * close, format and call-with-output-file by symbol. Id 0 opens an appending writer on a file,
 * passes the port to a given function, then closes it. Id 1 calls call-with-output-file with an
 * id-2 closure as callback and returns a new appending port. Id 2 formats to a port; id 3 closes
 * one.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures2
{

	[Serializable()]public class OutputPortClosure : ClosureAtom
	{
		/// <summary>
		/// closureid selects which bind-and-run pair apply dispatches to; globals is accepted but
		/// not stored.
		/// </summary>
		public int closureid = 0;public OutputPortClosure(int cid,Environment env,Globals globals):base(env)
		{
        closureid = cid;
		}

    #region code BindPortFrame

		public Flowable BindPortFrame(Compound exp, Environment env, Globals globals) 
		{
    Frame _frame = PairFrame.nil;
// The condition holds only when exp is non-empty and its cdr is nil, that is, exactly one
// argument: (p) binds the port to p, while () or (p q) returns the empty stream as a match
// failure.
if(!(( exp == Compound.nil ) || ( exp.cdr != Compound.nil )))
{
_frame = _frame.addBinding(new Binding(Symbols.PortSymbol, exp.car));
return _frame;
}

return KStream.theEmptyStream;

		}

    #endregion

    #region code ClosePort

		public Flowable ClosePort(Environment env, Globals globals) 
		{
    // close receives a one-element argument list holding the bound port.
    return env.lookupVariable(Symbols.CloseSymbol).apply((env.lookupVariable(Symbols.PortSymbol).crossCons(Compound.nil)),null,globals)

		;
		}

    #endregion

    #region code BindFileName

		public Flowable BindFileName(Compound exp, Environment env, Globals globals) 
		{
    Frame _frame = PairFrame.nil;
// Same one-argument match as BindPortFrame, but the value is bound as the file name.
if(!(( exp == Compound.nil ) || ( exp.cdr != Compound.nil )))
{
_frame = _frame.addBinding(new Binding(Symbols.HyphenFileNameSymbol, exp.car));
return _frame;
}

return KStream.theEmptyStream;

		}

    #endregion

    #region code OpenWriter

		public Flowable OpenWriter(Environment env, Globals globals) 
		{
    (env.defineVariable(Symbols.EncodingDefaultSymbol,ImportUtils.wrapNetObject(Utils.GetDefaultEncoding())) as Sexp).forceAllSolutions();
(env.lookupVariable(Symbols.CallWithOutputFileSymbol).apply(env.lookupVariable(Symbols.HyphenFileNameSymbol).crossCons(new OutputPortClosure(2,env,globals).crossCons(Compound.nil)),null,globals) as Flowable).forceAllSolutions();
// The returned port wraps a second StreamWriter, opened only after call-with-output-file has been
// forced; true opens it in append mode with the encoding defined in the first step.
return ImportUtils.wrapSexp(new PortAtom((System.IO.StreamWriter)ImportUtils.unWrapAsObject(ImportUtils.wrapNetObject(new System.IO.StreamWriter(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.HyphenFileNameSymbol)),ImportUtils.unWrapAsBoolean(Globals.TRUE),(System.Text.Encoding)ImportUtils.unWrapAsObject(env.lookupVariable(Symbols.EncodingDefaultSymbol)))))));

		}

    #endregion

    #region code BindOutputPort

		public Flowable BindOutputPort(Compound exp, Environment env, Globals globals) 
		{
    Frame _frame = PairFrame.nil;
if(!(( exp == Compound.nil ) || ( exp.cdr != Compound.nil )))
{
_frame = _frame.addBinding(new Binding(Symbols.PortSymbol, exp.car));
return _frame;
}

return KStream.theEmptyStream;

		}

    #endregion

    #region code WriteToPort

		public Flowable WriteToPort(Environment env, Globals globals) 
		{
    // format receives two arguments: the bound port and the port format pattern.
    return env.lookupVariable(Symbols.FormatSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons((PatternSymbols.PortFormatPattern as Sexp).crossCons(Compound.nil)),null,globals)

		;
		}

    #endregion

    #region code BindOpenArguments

		public Flowable BindOpenArguments(Compound exp, Environment env, Globals globals) 
		{
    Frame _frame = PairFrame.nil;
// Exactly two arguments are required: the first is bound as the file name and the second as the
// function that will receive the port.
if(exp.Length().Equals(2))
{
_frame = _frame.addBinding(new Binding(Symbols.FileNameSymbol, exp.car));
exp = (exp.cdr as Compound);
_frame = _frame.addBinding(new Binding(Symbols.FunctSymbol, exp.car));
exp = (exp.cdr as Compound);
return _frame;
}

return KStream.theEmptyStream;

		}

    #endregion

    #region code OpenOutputPort

		public Flowable OpenOutputPort(Environment env, Globals globals) 
		{
    (env.defineVariable(Symbols.EncodingDefaultSymbol,ImportUtils.wrapNetObject(Utils.GetDefaultEncoding())) as Sexp).forceAllSolutions();
(env.defineVariable(Symbols.PortSymbol,ImportUtils.wrapSexp(new PortAtom((System.IO.StreamWriter)ImportUtils.unWrapAsObject(ImportUtils.wrapNetObject(new System.IO.StreamWriter(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.FileNameSymbol)),ImportUtils.unWrapAsBoolean(Globals.TRUE),(System.Text.Encoding)ImportUtils.unWrapAsObject(env.lookupVariable(Symbols.EncodingDefaultSymbol)))))))) as Sexp).forceAllSolutions();
(env.lookupVariable(Symbols.FunctSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons(Compound.nil),null,globals) as Flowable).forceAllSolutions();
// close runs only after every solution of the function call has been forced, so the port stays
// open while the function writes; the result of close becomes the closure's result.
return (env.lookupVariable(Symbols.CloseSymbol).apply(env.lookupVariable(Symbols.PortSymbol).crossCons(Compound.nil),null,globals) as Flowable);

		}

    #endregion

		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable result = null;
			// An id outside 0 to 3 leaves _frame null, so the failure branch below is skipped and
			// null is returned.
			Flowable _frame = null;switch(closureid){
case 2:_frame = BindOutputPort(args,env,globals);if(_frame != KStream.theEmptyStream){result = WriteToPort(env.adjoin(_frame.getHead() as Frame),globals);}
break;
case 3:_frame = BindPortFrame(args,env,globals);if(_frame != KStream.theEmptyStream){result = ClosePort(env.adjoin(_frame.getHead() as Frame),globals);}
break;
case 1:_frame = BindFileName(args,env,globals);if(_frame != KStream.theEmptyStream){result = OpenWriter(env.adjoin(_frame.getHead() as Frame),globals);}
break;
case 0:_frame = BindOpenArguments(args,env,globals);if(_frame != KStream.theEmptyStream){result = OpenOutputPort(env.adjoin(_frame.getHead() as Frame),globals);}
break;
}
// On a failed match, the call operator symbol yields no solutions, any other symbol is returned
// unchanged, and any other expression throws.
if(_frame == KStream.theEmptyStream)
{
if(exp == Symbols.CallXOperatorSymbol)
{
result = KStream.theEmptyStream;
}
else if(exp is SymbolAtom)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but captures the given environment; null is passed for globals
			// because the constructor ignores it.
			return (new OutputPortClosure(closureid,env,null));
		}
}
}

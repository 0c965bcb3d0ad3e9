namespace com.pridalin.freedom.util.renderast
{
	using System;
	using System.IO;

	/// <summary> Auxiliary class to produce the output of the tree traversal
	/// using common indenting and wrapping algorithms for regular
	/// computer languages. This class works like a stream writer
	/// </summary>
	public class RenderASTWriter:PrettyPrinterWriter, RenderASTConstants
	{
		/// <param name="printWriter">StreamWriter donde escribir la salida.
		/// </param>
		public RenderASTWriter(StreamWriter printWriter) : base(printWriter)
		{
		}

		public virtual RenderASTWriter writeOpenFunctorLn(System.String functor)
		{
			writeOpenFunctor(functor);
			writeln("");

			return this;
		}

		public virtual RenderASTWriter writeOpenFunctor(System.String functor)
		{
			// Writes an opening parenthesis, the functor and then a space; for example, "(&if ".
			// Each call must be matched by exactly one writeCloseFunctor.
			write(RenderASTConstants_Fields.LPARENT).write(functor).write(RenderASTConstants_Fields.SPACE);

			return this;
		}

		public virtual RenderASTWriter writeCloseFunctor()
		{
			write(RenderASTConstants_Fields.RPARENT);

			return this;
		}

		public virtual RenderASTWriter writeCloseFunctorLn()
		{
			writeCloseFunctor();
			writeln("");

			return this;
		}

		/// <summary> Imprime un fin de linea en part.</summary>
		/// <returns> Esta misma instancia de PrettyPrinterWrite
		/// </returns>
		public virtual RenderASTWriter writeln()
		{
			// The cast requires that newline return this same instance.
			return (RenderASTWriter) newline();
		}

		/// <summary> Imprime una linea con indentacion en part.
		/// 
		/// </summary>
		/// <returns> Esta misma instancia de PrettyPrinterWriter
		/// </returns>
		public virtual PrettyPrinterWriter doIndentLn()
		{
			// The line is ended before the indent is raised, so the deeper indent applies only
			// from the next line onward.
			writeln();

			return doIndent();
		}

		/// <summary> Termina una linea y desindenta en part.
		/// 
		/// </summary>
		/// <returns> Esta misma instancia de PrettyPrinterWrite
		/// </returns>
		public virtual PrettyPrinterWriter undoIndentLn()
		{
			// The indent is lowered before the line is ended, the reverse of doIndentLn.
			undoIndent();

			return writeln();
		}
	}
}

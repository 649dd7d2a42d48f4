/*
 * Writes C# source to a stream and tracks the indent of nested braces. WriteBrace raises the
 * indent around its body callback, and the WriteLine override prefixes each line with it.
 */
using System;
using System.IO;

namespace RenriTra.Toolkits
{
    /// <summary>
    /// C# 代码写入器：大括号内的代码缩进一级
    /// </summary>
    public class CsharpWriter : StreamWriter
    {
        private int indent;

        public CsharpWriter(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Every non-empty line goes through here (the format overloads too), so it gets the indent.
        /// </summary>
        public override void WriteLine(string value)
        {
            // Four spaces per level, so at indent 2 a line gets 8 spaces.
            base.WriteLine(new string(' ', this.indent * 4) + value);
        }

        /// <summary>
        /// Header and braces stay at the outer level; only lines from body sit one deeper, and
        /// nested calls stack levels.
        /// </summary>
        public void WriteBrace(string header, Action<CsharpWriter> body)
        {
            this.WriteLine(header);
            this.WriteLine("{");
            this.indent++;
            body(this);
            this.indent--;
            this.WriteLine("}");
        }

        public void WriteNamespace(string name, Action<CsharpWriter> body)
        {
            this.WriteBrace("namespace " + name, body);
        }

        public void WriteClass(string name, bool isPartial, Action<CsharpWriter> body)
        {
            this.WriteBrace(isPartial ? "public partial class " + name : "public class " + name, body);
        }
    }
}

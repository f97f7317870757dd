using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Program.Tests
{
    /// <summary>Checks the game tests share.</summary>
    static class Checks
    {
        /// <summary>The vertex declaration's offsets are the struct's fields', its stride the struct's size.</summary>
        public static void AssertLayout<T>() where T : struct, IVertexType
        {
            var declaration = new T().VertexDeclaration;
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(fields.Select(f => (int)Marshal.OffsetOf(typeof(T), f.Name)), declaration.GetVertexElements().Select(e => e.Offset));
            Assert.Equal(Marshal.SizeOf(typeof(T)), declaration.VertexStride);
        }

        /// <summary>What the action writes on standard error.</summary>
        public static string StandardError(Action action)
        {
            var error = new StringWriter();
            var standardError = Console.Error;
            Console.SetError(error);
            try { action(); }
            finally { Console.SetError(standardError); }
            return error.ToString();
        }
    }
}

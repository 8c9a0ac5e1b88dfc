// Stand-in for the ExpressionEvaluator package (not served here): the members the warehouse monitor
// calls, handing the evaluation on to CodingSeb.ExpressionEvaluator.
using System.Collections.Generic;

namespace ExpressionEvaluator
{
    /// <summary>
    /// Named objects that an expression may refer to.
    /// </summary>
    public class TypeRegistry
    {
        internal Dictionary<string, object> Symbols { get; } = new Dictionary<string, object>();

        public void RegisterSymbol(string name, object value)
        {
            Symbols[name] = value;
        }
    }

    /// <summary>
    /// One expression, evaluated against the symbols of its registry.
    /// </summary>
    public class CompiledExpression
    {
        private readonly string expression;

        public TypeRegistry TypeRegistry { get; set; } = new TypeRegistry();

        public CompiledExpression(string expression)
        {
            this.expression = expression;
        }

        public object Eval()
        {
            return new global::CodingSeb.ExpressionEvaluator.ExpressionEvaluator(TypeRegistry.Symbols).Evaluate(expression);
        }
    }
}

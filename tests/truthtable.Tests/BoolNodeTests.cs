/*
 * Checks how BoolNode evaluates each operator by building small trees of leaf nodes and solving
 * them with the values given in order for the variables. The last case nests one operator inside
 * another.
 */
using Xunit;

namespace TruthTable.Tests
{
    public class BoolNodeTests
    {
        /// <summary>
        /// Puts the operator at the root over two leaves and passes the values straight through to
        /// Solve.
        /// </summary>
        private static bool Solve(string op, string left, string right, params bool[] vals)
        {
            return new BoolNode(op, new BoolNode(left), new BoolNode(right)).Solve(vals);
        }

        [Fact]
        public void OperatorRules()
        {
            // ">" is false only for true > false, "<" only for false < true.
            Assert.False(Solve(">", "A", "B", true, false));
            Assert.True(Solve(">", "A", "B", false, true));
            Assert.True(Solve("<", "A", "B", true, false));
            Assert.False(Solve("<", "A", "B", false, true));

            // "~" is true only when both sides match, and "!&" is false only when both sides are
            // true.
            Assert.True(Solve("~", "A", "B", false, false));
            Assert.False(Solve("~", "A", "B", true, false));
            Assert.False(Solve("!&", "A", "B", true, true));
            Assert.True(Solve("!&", "A", "B", true, false));
            Assert.True(Solve("!|", "A", "B", false, false));
            Assert.False(Solve("!|", "A", "B", false, true));

            // Constant leaves "1" and "0" take no value, so only A's value is passed.
            Assert.True(Solve("&", "A", "1", true));
            Assert.False(Solve("|", "0", "A", false));
            // A "!A" leaf negates its variable, so A=false gives true, and true & true is true.
            Assert.True(Solve("&", "!A", "B", false, true));
            Assert.False(new BoolNode("!A").Solve(true));

            // The result of an inner operator comes back as text and is read again.
            var nested = new BoolNode("&", new BoolNode("|", new BoolNode("A"), new BoolNode("B")), new BoolNode("C"));
            // With A=false, B=true and C=true, A|B is true and the result is true. With C=false it
            // is false.
            Assert.True(nested.Solve(false, true, true));
            Assert.False(nested.Solve(true, true, false));
        }
    }
}

/*
 * Turns a text Boolean expression into a tree of BoolNode objects. The constructor normalizes the
 * text: word operators become single symbols and spaces are dropped. Parse then rewrites the
 * stored text so that each segment holds at most two operands, and splits it at the brackets. It
 * builds nodes segment by segment using a node stack and an operator stack. Waiting nodes are
 * folded together at empty segments, which mark bracket boundaries, and again at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;



namespace TruthTable
{
    class BoolParser
    {
        /// <summary>
        /// Holds the normalized text from the constructor. Parse replaces it with the
        /// bracket-corrected text, which is also the text shown in the error message.
        /// </summary>
        private string expression;
        private char[] validChars = { '(', ')', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', '|', '&', '^', '!', '~', '>', '<', '1', '0', 'T', 'F' };

        public BoolParser(string expr)
        {
            // Letters are upper-cased first, so the word matches below ignore case, e.g. "a nand b"
            // becomes "A!&B". Spaces are removed only at the end, so "C IMP A" is not read as CIMP.
            expr = expr.ToUpper();
            // Longer words are replaced before the words they contain: CONVIMPLIES before IMPLIES,
            // CIMP before IMP, XNOR before NOR and OR, XOR before OR, NAND before AND. Otherwise
            // "XOR" would turn into "X|".
            if (expr.Contains("CONVIMPLIES")) expr = expr.Replace("CONVIMPLIES", "<");
            if (expr.Contains("CIMP")) expr = expr.Replace("CIMP", "<");
            if (expr.Contains("IMPLIES")) expr = expr.Replace("IMPLIES", ">");
            if (expr.Contains("IMP")) expr = expr.Replace("IMP", ">");
            if (expr.Contains("XNOR")) expr = expr.Replace("XNOR", "~");
            // NOR and NAND become '!' followed by the operator, because Parse reads a '!' just
            // before an operator as part of that operator, giving "!|" and "!&".
            if (expr.Contains("NOR")) expr = expr.Replace("NOR", "!|");
            if (expr.Contains("XOR")) expr = expr.Replace("XOR", "^");
            if (expr.Contains("OR")) expr = expr.Replace("OR", "|");
            if (expr.Contains("NAND")) expr = expr.Replace("NAND", "!&");
            if (expr.Contains("AND")) expr = expr.Replace("AND", "&");
            if (expr.Contains("NOT")) expr = expr.Replace("NOT", "!");
            // TRUE and FALSE become the constants 1 and 0, which Parse handles like variables.
            if (expr.Contains("TRUE")) expr = expr.Replace("TRUE", "1");
            if (expr.Contains("FALSE")) expr = expr.Replace("FALSE", "0");

            this.expression = expr.Replace(" ", string.Empty);
        }

        /// <summary>
        /// Builds the tree in two passes. The first pass doubles parentheses and adds ")" after
        /// each variable that follows another one since the last parenthesis. The second pass cuts
        /// the text at ")" and combines each segment with the stacks.
        /// </summary>
        public BoolNode Parse()
        {
            //correct expression
            var operators = new List<char>() { '&', '|', '!', '^', '~', '>', '<' };
            // The digits 1 and 0 count as operands, so constants take the same paths as the
            // letters.
            var variables = new List<char>() { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', '1', '0' };
            String t_corrected = string.Empty;
            bool variableSeen = false;
            // Each bracket is copied twice, so adjacent brackets leave the empty segments that
            // fold a bracketed pair in the second pass, and variableSeen resets at every bracket.
            foreach (char c in this.expression)
            {
                // A bracket is appended here and again by the else branch below, because resetting
                // variableSeen makes that branch run as well.
                if (new List<char>() { '(', ')' }.Contains(c))
                {
                    t_corrected = t_corrected + c;
                    variableSeen = false;
                }
                // Example: "(A&B)|C" becomes "((A&B)))|C".
                if (variableSeen && variables.Contains(c))
                {
                    // The inserted ")" ends a segment after its second operand. For example,
                    // "A&B|C" becomes "A&B)|C)", and the segment "|C" then takes the result of
                    // "A&B" as its left side.
                    t_corrected = t_corrected + c + ")";
                }
                else
                {
                    t_corrected = t_corrected + c;
                    if (variables.Contains(c)) variableSeen = true;
                }
            }
            this.expression = t_corrected;

            //extract nodes
            var nodes = new Stack<BoolNode>();
            var ops = new Stack<string>();

            try
            {
                // Splitting "((A&B)))|C" gives "", "", "A&B", "", "", "|C". The segment "A&B"
                // pushes one node, and "|C" pops that node as the left side of C. An empty input
                // gives a single empty segment and pushes no node.
                foreach (string subq in this.expression.Split(new char[] { '(', ')' }))
                {
                    // var_one and var_two mark the left and right operands, and op_comp marks an
                    // operator. opOcc makes an operand that follows an operator the right side
                    // even when no left operand exists, as in "|C".
                    bool var_one = false, var_two = false, op_comp = false, negateNext = false, opOcc = false;
                    string op = string.Empty;
                    BoolNode left = null, right = null;

                    //parse subq which is wrapped within parentheses (e.g. (a | b)) and push results on stack
                    foreach (char c in subq)
                    {
                        //variables
                        if (variables.Contains(c))
                        {
                            // A further operand would overwrite right, but the first pass leaves
                            // at most two operands in each segment.
                            if (var_one || opOcc)
                            {
                                var_two = true;
                                if (negateNext)
                                {
                                    right = new BoolNode("!" + c.ToString());
                                    negateNext = false;
                                }
                                else right = new BoolNode(c.ToString());
                            }
                            else
                            {
                                var_one = true;
                                if (negateNext)
                                {
                                    left = new BoolNode("!" + c.ToString());
                                    negateNext = false;
                                }
                                else left = new BoolNode(c.ToString());
                            }
                        }
                        //operators
                        if (operators.Contains(c))
                        {
                            // A '!' sets negateNext. The next operand then gets a "!"-prefixed
                            // name, or the next operator, including a second '!', becomes "!" plus
                            // that operator.
                            if (c == '!' && !negateNext)
                                negateNext = true;

                            else
                            {
                                op_comp = true;
                                opOcc = true;
                                if (negateNext)
                                {
                                    op = "!" + c;
                                    negateNext = false;
                                }
                                else op = c.ToString();
                            }
                        }
                    }

                    // Two operands and an operator make a complete node. An operand with a
                    // trailing operator, as in "A|", pushes both, so that a later bracketed node
                    // can be joined to it.
                    if (var_one)
                    {
                        if (var_two)
                        {
                            if (op_comp)
                            {
                                nodes.Push(new BoolNode(op, left, right));
                            }
                        }
                        if (op_comp && !var_two)
                        {
                            nodes.Push(left);
                            ops.Push(op);
                        }
                    }
                    // A segment that starts with an operator, like "|C", combines with the node on
                    // top of the stack. When the stack is empty, it stores its operand and
                    // operator instead.
                    if (!var_one)
                    {
                        if (op_comp && var_two)
                        {
                            if (nodes.Count > 0)
                            {
                                nodes.Push(new BoolNode(op, nodes.Pop(), right));
                            }
                            else
                            {
                                nodes.Push(right);
                                ops.Push(op);
                            }
                        }
                    }
                    // A bare operator segment, such as the "|" between two bracketed groups, only
                    // pushes the operator.
                    if (!var_one)
                    {
                        if (op_comp && !var_two && op != string.Empty)
                        {
                            ops.Push(op);
                        }
                    }
                    // If two nodes and an operator are waiting at an empty segment, they are
                    // folded. For example, in "A|((B&C)))" the node A and the node B&C are joined
                    // at that point.
                    if (nodes.Count > 1 && ops.Count > 0 && subq == string.Empty)
                    {
                        right = nodes.Pop();
                        left = nodes.Pop();
                        nodes.Push(new BoolNode(ops.Pop(), left, right));
                    }
                }
                // Remaining nodes are folded from the top of the stack down, each time with the
                // operator pushed most recently.
                while (nodes.Count > 1 && ops.Count > 0)
                {
                    BoolNode right = nodes.Pop();
                    BoolNode left = nodes.Pop();
                    nodes.Push(new BoolNode(ops.Pop(), left, right));
                }
                // Throws InvalidOperationException when the node stack is empty. The catch below
                // converts it to ParseException.
                return nodes.Pop();
            }
            catch (System.InvalidOperationException e)
            {
                throw new ParseException("Invalid Expression: " + this.expression, e);
            }
        }
    }
}
